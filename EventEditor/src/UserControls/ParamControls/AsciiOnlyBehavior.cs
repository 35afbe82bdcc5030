/*
 * Limits a TextBox to printable ASCII (space through tilde) and a maximum length by rejecting
 * typed input or pastes that would break either rule. For typed input, it builds the text as it
 * would look after the keystroke and checks that. Pastes are checked against the room left, worked
 * out from the bound Text property. Pastes that are not text are cancelled. OnAttached adds both
 * handlers and OnDetaching removes them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace EventEditor.UserControls.ParamControls
{
    [TypeConstraint(typeof(TextBox))]
    public class AsciiOnlyBehavior : Behavior<TextBox>
    {
        /// <summary>
        /// Default limit is 15 characters when nothing is bound.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty
            = DependencyProperty.Register(nameof(MaxLength), typeof(int), typeof(AsciiOnlyBehavior), new PropertyMetadata(15));

        public int MaxLength
        {
            get => ((int)GetValue(MaxLengthProperty));
            set => SetValue(MaxLengthProperty, value);
        }

        /// <summary>
        /// Paste room is MaxLength minus this value's length, not the box's own text.
        /// </summary>
        public static readonly DependencyProperty TextProperty 
            = DependencyProperty.Register(nameof(Text), typeof(string), typeof(AsciiOnlyBehavior), new PropertyMetadata(null));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            DataObject.AddPastingHandler(this.AssociatedObject, OnPaste);
            this.AssociatedObject.PreviewTextInput += OnPreviewTextInput;
        }
        
        protected override void OnDetaching()
        {
            DataObject.RemovePastingHandler(AssociatedObject, OnPaste);
            this.AssociatedObject.PreviewTextInput -= OnPreviewTextInput;
            base.OnDetaching();
        }

        /// <summary>
        /// Setting Handled blocks the keystroke. Example: with text "abc", the caret at 1 and
        /// typing "x", the checked text is "axbc". If "bc" is selected instead, the checked text is
        /// "ax".
        /// </summary>
        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
            => e.Handled = !IsValid(AssociatedObject.SelectedText.IsEmpty() ? AssociatedObject.Text.Insert(AssociatedObject.CaretIndex, e.Text) : AssociatedObject.Text.Remove(AssociatedObject.SelectionStart, AssociatedObject.SelectionLength).Insert(AssociatedObject.SelectionStart, e.Text));

        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(DataFormats.Text))
            {
                var text = Convert.ToString(e.DataObject.GetData(DataFormats.Text));
                if (!IsPasteValid(text))
                    e.CancelCommand();
            }
            else
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// [ -~] spans code points 0x20 to 0x7E, and an empty string passes.
        /// </summary>
        private bool IsValid(string text) => (text.Length <= MaxLength) && Regex.Match(text, @"^[ -~]*$").Success;
        /// <summary>
        /// Example: MaxLength 15 and Text of 10 characters accepts a 5-character paste but rejects
        /// a 6-character one.
        /// </summary>
        private bool IsPasteValid(string additionalText) => (additionalText.Length <= (MaxLength - Text.Length)) && Regex.Match(additionalText, @"^[ -~]*$").Success;
    }
}
