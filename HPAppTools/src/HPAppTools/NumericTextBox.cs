using System;
using System.Windows.Forms;

namespace HPAppTools

{
	/// <summary>
	/// TextBox that restricts input to numeric characters.
	/// </summary>
	public class NumericTextBox : System.Windows.Forms.TextBox
	{
		private bool allowSpace;
		private bool allowNegative;
		private bool allowDecimal;
		
		/// <override>
		/// OnKeyPress
		/// </override>
		/// <summary>
		/// Restrict textbox keyboard input to numbers and spaces.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Base runs first so KeyPress subscribers see every key; this method only ever sets
			// Handled to true and never clears a value a subscriber set.
			base.OnKeyPress(e);

			System.Globalization.NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
			string groupSeparator = numberFormatInfo.NumberGroupSeparator;
			string negativeSign = numberFormatInfo.NegativeSign;

			// Separators are compared as whole strings, so a culture whose separator is longer
			// than one character never matches a single keystroke.
			string keyInput = e.KeyChar.ToString();

			if (Char.IsDigit(e.KeyChar))
			{
				// Digits are OK
			}
			else if (allowDecimal && keyInput.Equals(decimalSeparator))
			{
				// Decimal separator is OK
			}
			else if (allowDecimal && keyInput.Equals(groupSeparator))
			{
				// Grouping separator is OK
			}
			else if (allowNegative && keyInput.Equals(negativeSign))
			{
				// Negative sign is OK
			}
			else if (e.KeyChar == '\b')
			{
				// Backspace key is OK
			}
			else if ((allowSpace) && (e.KeyChar == ' '))
			{
				// Space key is OK
			}
			else
			{
				// Swallow this invalid key
				e.Handled = true;
			}
		}


		/// <summary>
		/// Return the value of this TextBox as an integer.
		/// </summary>
		public int IntValue
		{
			get
			{
				// Uses the current culture and throws FormatException for empty text or text with
				// group or decimal separators, and OverflowException outside Int32 range.
				return int.Parse(this.Text);
			}
		}


		/// <summary>
		/// Return the value of this TextBox as a decimal.
		/// </summary>
		public decimal DecimalValue
		{
			get
			{
				// Accepts group and decimal separators of the current culture; throws
				// FormatException for empty text.
				return decimal.Parse(this.Text);
			}
		}


		/// <summary>
		/// Allow spaces in the input?
		/// </summary>
		public bool AllowSpace
		{
			set
			{
				allowSpace = value;
			}
			get
			{
				return allowSpace;
			}
		}


		/// <summary>
		/// Allow negative numbers?
		/// </summary>
		public bool AllowNegative
		{
			set
			{
				allowNegative = value;
			}
			get
			{
				return allowNegative;
			}
		}


		/// <summary>
		/// Allow decimals?
		/// </summary>
		public bool AllowDecimal
		{
			set
			{
				allowDecimal = value;
			}
			get
			{
				return allowDecimal;
			}
		}
	}
}
