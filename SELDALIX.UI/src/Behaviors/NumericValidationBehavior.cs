/*
 * Checks an Entry's text as a number while typing. On each text change it strips whitespace and
 * some punctuation, sets IsValid from whether the rest parses as a double and turns the text red
 * if not, then undoes an edit whose raw text fails the anchored RegEx pattern. Attaching
 * subscribes the handler; detaching removes it.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace SELDALIX.UI.Behaviors
{
    public class NumericValidationBehavior : Behavior<Entry>
    {
        /// <summary>
        /// Two-way by default, so a bound view model receives each parse result.
        /// </summary>
        public static readonly BindableProperty isValidProperty = BindableProperty.Create(
                                  propertyName: "IsValid",
                                  returnType: typeof(bool),
                                  declaringType: typeof(NumericValidationBehavior),
                                  defaultValue: default(bool),
                                  defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to empty, which anchored becomes ^$ and matches only empty text.
        /// </summary>
        public static readonly BindableProperty RegExProperty = BindableProperty.Create(
                                  propertyName: "RegEx",
                                  returnType: typeof(string),
                                  declaringType: typeof(NumericValidationBehavior),
                                  defaultValue: string.Empty,
                                  defaultBindingMode: BindingMode.TwoWay);

        public bool IsValid
        { get { return (bool)base.GetValue(isValidProperty); } set { base.SetValue(isValidProperty, value); } }

        public string RegEx
        {
            get { return base.GetValue(RegExProperty).ToString(); }
            set { base.SetValue(RegExProperty, value); }
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += HandleTextChanged;
            base.OnAttachedTo(bindable);
        }

        void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            double n;
            var txt = CleanString(e.NewTextValue);
            // Example: "(12) 34" cleans to "1234" and is valid; "12a" fails.
            IsValid = double.TryParse(txt, out n);

            var regex = new Regex(RegEx);
            var entry = (Entry)sender;
            entry.TextColor = IsValid ? Color.Default : Color.Red;

            if (entry == null)
                return;

            // Matched case-insensitively against the raw entry text, not the cleaned one.
            if (!System.Text.RegularExpressions.Regex.Match(entry.Text ?? string.Empty, "^" + RegEx + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success)
            {
                // Setting Text raises TextChanged again, rerunning this check on the restored
                // value; text that cleans to empty is kept.
                if (!string.IsNullOrEmpty(txt))
                    entry.Text = e.OldTextValue ?? string.Empty;
            }
        }
        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= HandleTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private string CleanString(string text)
        {
            if (string.IsNullOrEmpty(text) && string.IsNullOrWhiteSpace(text))
                return text;

            // Removes whitespace runs and @ & ' ( ) < > - #, so "-5" cleans to "5".
            var rgx = new Regex(@"(\s+|@|&|'|\(|\)|<|>|-|#)");

            return rgx.Replace(text.Trim(), string.Empty);
        }
    }
}
