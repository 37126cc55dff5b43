/*
 * A text box that will not give up focus until its text reads as a non-negative whole or decimal
 * number, showing an error box otherwise; each parse also leaves its value in a field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


public sealed class NumericTextBox : TextBox
{
	public NumericTextBox()
	{
		this.CausesValidation = true;
		base.Validating += this.OnValidating;
	}

	private void OnValidating(object as_Sender, CancelEventArgs e)
	{
		int? num = this.ParseInteger();
		bool isNumber = num != null;
		if (!isNumber)
		{
			// Needed because ParseInteger returns null for decimals beyond the int range, which
			// are still accepted here.
			decimal? num2 = this.ParseDecimal();
			isNumber = (num2 != null);
		}
		if (!isNumber)
		{
			e.Cancel = true;
			MessageBox.Show(AppResources.InvalidNumber(), AppResources.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	public int? ParseInteger()
	{
		string text = base.Text;
		int? result;
		// Negative integers fall through to the decimal path, where they are refused too, so "-5"
		// gives null.
		if (int.TryParse(text, out this.parsedInteger) && this.parsedInteger >= 0)
		{
			result = new int?(this.parsedInteger);
		}
		else
		{
			// Relies on ParseDecimal having just filled parsedDecimal.
			if (this.ParseDecimal() != null && Math.Round(this.parsedDecimal) <= int.MaxValue)
			{
				// Decimals are rounded to even, so "2.5" gives 2 and "3.5" gives 4; a value beyond
				// the int range, such as "3000000000", gives null.
				result = new int?(Convert.ToInt32(this.parsedDecimal));
			}
			else
			{
				result = null;
			}
		}
		return result;
	}

	public decimal? ParseDecimal()
	{
		string text = base.Text;
		decimal? result;
		if (decimal.TryParse(text, out this.parsedDecimal) && this.parsedDecimal >= 0m)
		{
			result = new decimal?(this.parsedDecimal);
		}
		else
		{
			result = null;
		}
		return result;
	}

	private int parsedInteger;

	private decimal parsedDecimal;
}
