/*
 * TextBox for a decimal quantity. Keystrokes are limited to control characters, digits and a
 * decimal separator. Each text change turns commas into points, clamps the parsed number with
 * QuantityCorrection and stores it in Quantity. The Quantity setter rewrites the text when it
 * differs and turns the text red when the quantity exceeds InputQuantity.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FENDANIA.Client.Core;

namespace FENDANIA.Client.Stock
{
  public class NumberTextBox : TextBox
  {
    public decimal MinimumQuantity { get; set; }
    public decimal MaximumQuantity { get; set; }
    public decimal InputQuantity { get; set; }
    public int MaxDecimalDigits { get; set; } = 4;
    private decimal quantity = 0;

    public bool AllowedBiggerQuantity { get; set; } = true;
    public decimal Quantity
    {
      get => quantity;
      set
      {
        // The setter throws for any value that QuantityCorrection would alter. Callers clamp
        // first, as the TextChanged handler and IncQuantity do.
        if (QuantityCorrection(ref value))
          throw new Exception("Invalid value specified");
        quantity = value;
        decimal number;
        if ((quantity != 0) || !string.IsNullOrEmpty(Text))
          if (Text.StringToDecimal(out number))
            if (!quantity.Equals(number) || string.IsNullOrEmpty(Text))
            {
              Text = quantity.DecimalToString();
              SelectionStart = Text.Length;
            }
        ForeColor = (InputQuantity > 0) && (Quantity > InputQuantity) ? Color.Red : Color.Black;
      }
    }

    public NumberTextBox() : base()
    {
      KeyPress += NumberTextBox_KeyPress;
      TextChanged += NumberTextBox_TextChanged;
    }

    private void NumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // A separator is let through only when decimals are allowed and the text has no '.' yet. A
      // typed comma is replaced by '.' in TextChanged, so this check also sees it afterwards.
      e.Handled =
        !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
        (
          !((e.KeyChar == '.' || e.KeyChar == ',') && (MaxDecimalDigits > 0) && (Text.IndexOf('.') < 0))
        );
    }

    private void NumberTextBox_TextChanged(object sender, EventArgs e)
    {
      string str;
      decimal number;
      if (!string.IsNullOrEmpty(Text))
      {
        str = Text.Replace(",", ".");
        if (str.StringToDecimal(out number))
        {
          if (!Text.Equals(str))
          {
            // Assigning the normalized text raises TextChanged again, and that second pass takes
            // the branch that updates Quantity.
            Text = str;
          }
          else
          {
            if (!Quantity.Equals(number))
            {
              QuantityCorrection(ref number);
              Quantity = number;
            }
          }          
        }
        else
        {
          // Unparseable text is put back to the last valid quantity.
          Text = Quantity.DecimalToString();
        }
        SelectionStart = Text.Length;
      }
      else
      {
        // An empty box counts as 0, clamped like typed text, so the setter does not throw.
        number = 0;
        QuantityCorrection(ref number);
        Quantity = number;
      }
    }

    protected bool QuantityCorrection(ref decimal number)
    {
      // Applies Truncate with MaxDecimalDigits, then raises the value to MinimumQuantity. It caps
      // at MaximumQuantity only when that is positive and above the minimum, and at InputQuantity
      // when bigger quantities are not allowed. It returns whether the value changed. For example,
      // with minimum 1 and maximum 10, 15 becomes 10 and the method returns true.
      decimal oldValue = number;
      number = number.Truncate(MaxDecimalDigits);
      if (number < MinimumQuantity)
        number = MinimumQuantity;
      if ((MaximumQuantity > 0) && (MaximumQuantity > MinimumQuantity) && (number > MaximumQuantity))
        number = MaximumQuantity;
      if (InputQuantity > 0 && number > InputQuantity && !AllowedBiggerQuantity)
        number = InputQuantity;
      return !oldValue.Equals(number);
    }

    public void IncQuantity(decimal delta)
    {
      // Delta may be negative. The sum is clamped before assignment so the setter cannot throw.
      decimal newQuantity = Quantity + delta;
      QuantityCorrection(ref newQuantity);
      if (!Quantity.Equals(newQuantity))
      {
        Quantity = newQuantity;
      }
    }
  }
}
