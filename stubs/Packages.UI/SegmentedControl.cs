// Stand-in for SegmentedControl.FormsPlugin: a row of options of which one is selected; tapping
// another option selects it and raises ValueChanged.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace SegmentedControl.FormsPlugin.Abstractions
{
    /// <summary>One segment, shown as a button with its Text.</summary>
    public class SegmentedControlOption : Button
    {
    }

    public class SegmentSelectEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    [ContentProperty(nameof(Children))]
    public class SegmentedControl : ContentView
    {
        public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create(nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SegmentedControl)b).ValueChanged?.Invoke(b, new SegmentSelectEventArgs { NewValue = (int)n }));

        public int SelectedSegment { get => (int)GetValue(SelectedSegmentProperty); set => SetValue(SelectedSegmentProperty, value); }

        public SegmentedControl()
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            var options = new ObservableCollection<SegmentedControlOption>();
            options.CollectionChanged += (s, e) =>
            {
                foreach (SegmentedControlOption option in e.NewItems ?? new List<SegmentedControlOption>())
                {
                    option.Clicked += (b, a) => SelectedSegment = options.IndexOf(option);
                    row.Children.Add(option);
                }
            };
            Children = options;
            Content = row;
        }

        public IList<SegmentedControlOption> Children { get; }

        public event EventHandler<SegmentSelectEventArgs> ValueChanged;
    }
}
