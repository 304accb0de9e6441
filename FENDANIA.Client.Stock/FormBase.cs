/*
 * Base modal form for one step of a function flow. Execute shows it as a dialog, and OnLoad loads
 * its data and may press Next by itself. Button clicks and barcode entry are handed to
 * Program.Core with the GUI disabled. The FunctionResult left afterwards is mapped to a
 * DialogResult, which closes the dialog. Subclasses set the button, grid and barcode properties
 * and refresh their controls in GUISettings. Function keys mirror the Back, Next and Reload
 * buttons.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FENDANIA.Client.Core;
using FENDANIA.Communication;

namespace FENDANIA.Client.Stock
{
  [System.ComponentModel.DesignerCategory("Form")]
  [System.ComponentModel.DesignTimeVisible(false)]
  public class FormBase : Form, IFunction
  {
    private bool _GUIEnabled = true;
    /// <summary>
    /// The owning function is stored as the form's Owner, so the value assigned must be a Form.
    /// Execute hides this owner on desktop PCs and Dispose shows it again.
    /// </summary>
    public IFunction InitFunction { get => (IFunction)base.Owner; set => base.Owner = (Form)value; }
    public ParamList Data { get; set; }
    public TaskProcessing Task { get; set; }
    public FunctionResult FunctionResult { get; set; }
    public DataRow MainDataRow
    {
      // Null until a subclass assigns MainDataGrid, or when the grid has no current row.
      get => MainDataGrid != null ? GUIUtils.DataGridActiveDataRow(MainDataGrid) : null;
    }

    protected Button BackButton { get; set; }
    protected Button NextButton { get; set; }
    protected Button ReloadButton { get; set; }
    protected TextBoxBase BarCodeTextBox { get; set; }
    protected DataGrid MainDataGrid { get; set; }
    /// <summary>
    /// Subclasses return true to let AutomaticallyContinue press Next.
    /// </summary>
    protected virtual bool CanAutoContinue { get => false; }
    /// <summary>
    /// These flags are parsed from string parameters in Data, so they reflect whatever was put
    /// there before the form loads.
    /// </summary>
    protected bool AutoContinue { get => Data.GetParam("AutoContinue").StringToBoolean(); }
    protected bool RequireBarCode { get => Data.GetParam("RequireBarCode").StringToBoolean(); }
    protected bool EnteredBarCode { get => Data.GetParam("EnteredBarCode").StringToBoolean(); }
    protected bool ProcessBarCode { get => Data.GetParam("ProcessBarCode").StringToBoolean(); }
    public string BarCode 
    {
      // Null when the form has no barcode box. OnKeyDown uses this to tell whether a barcode box
      // exists.
      get => BarCodeTextBox?.Text;
      set 
      {
        if(BarCodeTextBox != null)
          BarCodeTextBox.Text = value;
        else
            throw new NotSupportedException("Barcode is not supported");
      }
    }
    public bool GUIEnabled 
    {
      get => _GUIEnabled;
      set
      {
        // Only a real change calls GUISettings, so assigning the same value again does not refresh
        // the controls.
        if (_GUIEnabled != value)
        {
          _GUIEnabled = value;
          GUISettings();
        }
      }
    }

    public FormBase()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
      Icon = ((Icon)resources.GetObject("$this.Icon"));
      KeyDown += OnKeyDown;
      Data = new ParamList() { Owner = this };
    }
    protected virtual void GUISettings()
    {
    }

    public virtual bool LoadData(LoadDataMode mode)
    {
      return true;
    }

    public virtual void ShowMessage(string message)
    {
      GUIUtils.ShowInfoDialog(message, this);
    }

    public virtual bool ShowConfirmation(string message)
    {
      return GUIUtils.ShowConfirmDialog(message, this);
    }

    /// <summary>
    /// Disables the GUI while Program.Core handles the control named by the sender. It then applies
    /// whatever FunctionResult holds, so a result set during that call closes the dialog.
    /// Exceptions are shown as a message, and the GUI is always re-enabled in finally.
    /// </summary>
    public void ControlClick(object sender, System.EventArgs e)
    {
      GUIEnabled = false;
      try
      {
        Program.Core.ControlClick(this, ((Control)sender).Name);
        FunctionResultApply(FunctionResult);
      }
      catch (Exception ex)
      {
        GUIUtils.ShowExceptionMessage(ex);
      }
      finally
      {
        GUIEnabled = true;
      }
    }

    public void BarCodeChange()
    {
      GUIEnabled = false;
      try
      {
        Program.Core.BarCodeChange(this);
        FunctionResultApply(FunctionResult);
      }
      catch (Exception ex)
      {
        GUIUtils.ShowExceptionMessage(ex);
      }
      finally
      {
        GUIEnabled = true;
      }
    }

    /// <summary>
    /// On a desktop PC the owner is hidden while this dialog blocks in ShowDialog. The method
    /// returns the FunctionResult the form closed with, or Error if showing it threw.
    /// </summary>
    public FunctionResult Execute()
    {
      if (SystemInfo.DesktopPC) Owner?.Hide();
      try
      {
        ShowDialog();
        return FunctionResult;
      }
      catch (Exception ex)
      {
        GUIUtils.ShowExceptionMessage(ex);
        return FunctionResult.Error;
      }
    }

    /// <summary>
    /// Any other result, such as Unknown, leaves DialogResult untouched, so the dialog stays open.
    /// </summary>
    protected void FunctionResultApply(FunctionResult result)
    {
      FunctionResult = result;
      switch (result)
      {
        case FunctionResult.Continue:
          DialogResult = DialogResult.OK;
          break;
        case FunctionResult.Back:
          DialogResult = DialogResult.Cancel;
          break;
        case FunctionResult.Error:
          DialogResult = DialogResult.Abort;
          break;
      }
    }

    protected virtual void ReloadButtonClick(object sender, System.EventArgs e)
    {
      LoadData(LoadDataMode.Reload);
    }

    protected virtual void NextButtonClick(object sender, System.EventArgs e)
    {
      ControlClick(sender, e);
    }

    protected virtual void BackButtonClick(object sender, System.EventArgs e)
    {
      FunctionResultApply(FunctionResult.Back);
    }

    protected virtual void UserFunctionClick(object sender, System.EventArgs e)
    {
      ControlClick(sender, e);
    }

    protected void ControlChanged(object sender, System.EventArgs e)
    {
      if (GUIEnabled) GUISettings();
    }

    protected override void OnLoad(System.EventArgs e)
    {
      // Size and position are set before base.OnLoad. Auto-continue is tried only when the initial
      // LoadData returns true and the AutoContinue parameter is set.
      GUIUtils.FormSetSize(this);

      base.OnLoad(e);

      if (LoadData(LoadDataMode.AfterInitialization))
      {
        if (AutoContinue)
        {
          AutomaticallyContinue();
        }
      }

    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      // A close with no result yet, such as from the window's close box, is sent through
      // BackButtonClick, which by default records Back. If the result is still not Back, Continue
      // or Error, it is reset to Unknown and the close is cancelled.
      if (FunctionResult == FunctionResult.Unknown)
      {
        DialogResult = DialogResult.None;
        BackButtonClick(BackButton, e);
      }
      if (FunctionResult != FunctionResult.Back && FunctionResult != FunctionResult.Continue && FunctionResult != FunctionResult.Error)
      {
        FunctionResult = FunctionResult.Unknown;
        e.Cancel = true;
      }
      else
      {
        base.OnClosing(e);
      }
    }

    protected virtual void OnKeyDown(object sender, KeyEventArgs e)
    {
      // Return in the focused, enabled barcode box processes a non-empty barcode when
      // ProcessBarCode is set. Otherwise it reloads the data and may auto-continue. Either way the
      // box gets focus back with its text selected.
      if (BarCode != null && BarCodeTextBox.Enabled && BarCodeTextBox.Focused && (e.KeyCode == System.Windows.Forms.Keys.Return))
      {
        if (!string.IsNullOrEmpty(BarCodeTextBox.Text) && ProcessBarCode)
        {
          BarCodeChange();
        }
        else
        {
          if (LoadData(LoadDataMode.Reload))
          {
            if (AutoContinue)
            {
              AutomaticallyContinue();
            }
          }
        }
        TextBoxSetFocus(BarCodeTextBox);
        e.Handled = true;
      }
      else if (e.KeyCode == System.Windows.Forms.Keys.F10 || e.KeyCode == System.Windows.Forms.Keys.F14)
      {
        e.Handled = true;
        if (BackButton?.Enabled ?? false)
        {
          BackButtonClick(BackButton, e);
        }
      }
      else if (e.KeyCode == System.Windows.Forms.Keys.F11 || e.KeyCode == System.Windows.Forms.Keys.F15)
      {
        e.Handled = true;
        if (NextButton?.Enabled ?? false)
        {
          NextButtonClick(NextButton, e);
        }
      }
      else if (e.KeyCode == System.Windows.Forms.Keys.F5)
      {
        e.Handled = true;
        if (ReloadButton?.Enabled ?? false)
        {
          ReloadButtonClick(ReloadButton, e);
        }
      }
    }

    protected virtual void AutomaticallyContinue()
    {
      // NextButton must be assigned whenever CanAutoContinue is true, since it is dereferenced
      // here.
      if (CanAutoContinue && NextButton.Enabled)
        NextButtonClick(NextButton, null);
    }

    protected override void Dispose(bool disposing)
    {
      // Shows the owner again that Execute hid.
      if (SystemInfo.DesktopPC & disposing) Owner?.Show();
      base.Dispose(disposing);
    }

    protected void ControlSetVisible(Control control, bool visible)
    {
      control.Visible = visible;
      // Hiding a control also disables it. Showing it keeps its earlier Enabled state instead of
      // enabling it.
      control.Enabled = visible && control.Enabled;
      control.Refresh();
    }

    protected void ControlSetEnabled(Control control, bool enabled)
    {
      GUIUtils.ControlSetEnabled(control, enabled);
    }

    public void TextBoxSetFocus(TextBoxBase textBox)
    {
      GUIUtils.TextBoxSetFocus(textBox);
    }

    /// <summary>
    /// Explicit interface member; IFunction.Name returns the form's Name.
    /// </summary>
    string IFunction.Name => base.Name;
  }
}
