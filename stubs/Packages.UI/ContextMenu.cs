// Stand-in for the ContextMenu package's swipe cells: the row shows its content with the side
// (context) view beside it, as when swiped open.
using Xamarin.Forms;

namespace ContextMenu
{
    public class BaseActionViewCell : ViewCell
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(BaseActionViewCell), propertyChanged: Rebuild);
        public static readonly BindableProperty ContextTemplateProperty = BindableProperty.Create(nameof(ContextTemplate), typeof(DataTemplate), typeof(BaseActionViewCell), propertyChanged: Rebuild);

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public DataTemplate ContextTemplate { get => (DataTemplate)GetValue(ContextTemplateProperty); set => SetValue(ContextTemplateProperty, value); }

        private static void Rebuild(BindableObject bindable, object oldValue, object newValue)
        {
            var cell = (BaseActionViewCell)bindable;
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            if (cell.Content != null)
                row.Children.Add(cell.Content);
            if (cell.ContextTemplate != null)
                row.Children.Add((View)cell.ContextTemplate.CreateContent());
            cell.View = row;
        }
    }

    public class SideActionBarCell : BaseActionViewCell { }
}
