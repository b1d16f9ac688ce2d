// Stand-in for SegmentedControl.FormsPlugin: a row of options of which one is selected; selecting
// another raises ValueChanged.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SegmentedControl.FormsPlugin.Abstractions
{
    public class SegmentedControlOption
    {
        public string Text { get; set; }
    }

    public class SegmentSelectEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    [ContentProperty(nameof(Children))]
    public class SegmentedControl : View
    {
        public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create(nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SegmentedControl)b).ValueChanged?.Invoke(b, new SegmentSelectEventArgs { NewValue = (int)n }));

        public int SelectedSegment { get => (int)GetValue(SelectedSegmentProperty); set => SetValue(SelectedSegmentProperty, value); }

        public IList<SegmentedControlOption> Children { get; } = new List<SegmentedControlOption>();

        public event EventHandler<SegmentSelectEventArgs> ValueChanged;
    }
}
