/*
 * Walks the server-driven stock screens through UiScript. Each test logs in, queues steps keyed by
 * screen Name, and ends at the login window with Exit. xUnit builds a new instance for each test,
 * so every test gets its own AppServer from the field initializer, stopped in Dispose. The helpers
 * read a grid column as strings, click a button after moving the grid to a row, and feed a barcode
 * as if it had been scanned. StartBatch and BreakAndExit wrap the confirmations that start and
 * break off a batch, so a test's chain begins and ends on the batch list. The asserts compare grid
 * contents and recorded message texts by index.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FENDANIA.Client.Stock;
using StandIn;
using Xunit;

namespace FENDANIA.Tests
{
    /// <summary>
    /// The server-driven screens, worked from the login window through the stand-in's warehouse.
    /// </summary>
    public class ScreenTests : IDisposable
    {
        /// <summary>
        /// Started when each instance is created, and stopped in Dispose after the test.
        /// </summary>
        private readonly AppServer server = TestServer.Start();

        public void Dispose()
        {
            server.Dispose();
        }

        private UiScript LoggedIn()
        {
            return new UiScript().Login(server.Url, "novak", "sklad1");
        }

        private static string[] Column(Form form, string fieldName)
        {
            // A grid without a DataTable gives an empty array instead of throwing, so a screen
            // with no data still lets the asserts run.
            DataTable table = UiScript.Find<DataGrid>(form, "MainDataGrid").DataSource as DataTable;
            return table == null ? new string[0] : table.Rows.Cast<DataRow>().Select(row => row[fieldName].ToString()).ToArray();
        }

        private static void Click(Form form, string button, int row = -1)
        {
            // A negative row leaves the selection as it is. Otherwise the grid moves first, so the
            // button acts on that row.
            if (row >= 0) GUIUtils.DataGridGoToRow(UiScript.Find<DataGrid>(form, "MainDataGrid"), row);
            UiScript.Find<Button>(form, button).PerformClick();
        }

        private static void Scan(Form form, string code)
        {
            // The text is set first, then BarCodeChange is called directly so the screen handles
            // the code at once.
            UiScript.Find<TextBox>(form, "BarCode").Text = code;
            ((FormBase)form).BarCodeChange();
        }

        /// <summary>Starts the batch in row of the open batches: Next, confirmed.</summary>
        private static UiScript StartBatch(UiScript script, int row)
        {
            // Next on a batch asks whether to start it, and Yes confirms.
            return script.On("BatchesList", form => Click(form, "Next", row)).Answer(DialogResult.Yes);
        }

        /// <summary>Breaks the batch off (confirmed), leaves the batch list and exits.</summary>
        private static UiScript BreakAndExit(UiScript script)
        {
            // The first Back asks to break off the batch and Yes confirms. The second Back leaves
            // the list for the login window, where Exit ends the program.
            return script.On("BatchProcessing", form => Click(form, "Back")).Answer(DialogResult.Yes)
                         .On("BatchesList", form => Click(form, "Back")).Exit();
        }

        [Fact]
        public void ScreenDataAndDataParamsArrive()
        {
            string[] open = null, started = null;
            string info = null, filter = null;
            LoggedIn()
                .On("BatchesList", form =>
                {
                    // Unfiltered, the list shows the open batches. The Filter click switches it to
                    // the started ones, as FilterName confirms.
                    open = Column(form, "F222903__11011");
                    info = UiScript.Find<Label>(form, "InfoTextLine1").Text;
                    Click(form, "Filter");
                    started = Column(form, "F222903__11011");
                    filter = ((FormTemplate)form).FilterName;
                    Click(form, "Back");
                })
                .Exit().RunProgram();
            Assert.Equal(new[] { "R-0001", "R-0002" }, open);
            // The info line combines the user's name with the sector code that login returned.
            Assert.Equal("Jan Novák (sector RCV-A)", info);
            Assert.Equal(new[] { "R-0003" }, started);
            Assert.Equal("Started", filter);
        }

        [Fact]
        public void UITextsArriveAfterLogin()
        {
            string caption = null, next = null;
            LoggedIn()
                .On("BatchesList", form =>
                {
                    caption = form.Text;
                    // The button named Other shows text sent by the server after login, not a
                    // built-in default.
                    next = UiScript.Find<Button>(form, "Other").Text;
                    Click(form, "Back");
                })
                .Exit().RunProgram();
            Assert.Equal("FENDANIA WMS - Batches", caption);
            Assert.Equal("New >", next);
        }

        [Fact]
        public void ClickOpensTheNextScreenAndContinueClosesTheChainBackToItsCaller()
        {
            string[] delivered = null;
            // Starts the first batch, picks its first item, the second stock item and the offered
            // quantity, then the first target place. Continuing closes the chain back to
            // BatchProcessing, where the grid is read again.
            UiScript script = StartBatch(LoggedIn(), 0)
                .On("BatchProcessing", form => Click(form, "Next", 0))
                .On("StockItemSelect", form => Click(form, "Next", 1))
                .On("StockItemQuantitySelect", form => Click(form, "Next"))
                .On("TargetPlaceSelect", form => Click(form, "Next", 0))
                .On("BatchProcessing", form => delivered = Column(form, "Delivered"));
            BreakAndExit(script).RunProgram();
            // Dialogs[0] is the start confirmation that StartBatch answered.
            Assert.Equal("Start batch R-0001 from Alfa Trade s.r.o. of 2026-12-01?", script.Dialogs[0]);
            Assert.Equal(new[] { "6", "0" }, delivered);
        }

        [Fact]
        public void ServerErrorIsShownNotThrown()
        {
            UiScript script = LoggedIn()
                .On("BatchesList", form => Scan(form, "X-9999"))
                .Answer(DialogResult.OK)
                .On("BatchesList", form => Click(form, "Back"))
                .Exit();
            script.RunProgram();
            Assert.Equal("No batch has the code X-9999.", script.Dialogs[0]);
        }

        [Fact]
        public void BatchStartsOnlyWhenConfirmed()
        {
            string[] started = null;
            LoggedIn()
                .On("BatchesList", form => Click(form, "Next", 1))
                .Answer(DialogResult.No)
                .On("BatchesList", form =>
                {
                    Click(form, "Filter");
                    started = Column(form, "F222903__11011");
                    Click(form, "Back");
                })
                .Exit().RunProgram();
            Assert.Equal(new[] { "R-0003" }, started);
        }

        [Fact]
        public void BatchProcessingBreaksAndFinishesOnlyWhenConfirmed()
        {
            string[] open = null;
            // Dialog indexes: 0 starts the batch, 1 is break-off refused, 2 is finish refused, 3
            // is finish accepted, and 4 is the result answered OK. Only the second batch remains
            // open afterwards.
            UiScript script = StartBatch(LoggedIn(), 0)
                .On("BatchProcessing", form => Click(form, "Back"))
                .Answer(DialogResult.No)
                .On("BatchProcessing", form => Click(form, "Finish"))
                .Answer(DialogResult.No)
                .On("BatchProcessing", form => Click(form, "Finish"))
                .Answer(DialogResult.Yes)
                .Answer(DialogResult.OK)
                .On("BatchesList", form =>
                {
                    open = Column(form, "F222903__11011");
                    Click(form, "Back");
                })
                .Exit();
            script.RunProgram();
            Assert.Equal("Break off the batch? It goes back to Open.", script.Dialogs[1]);
            Assert.Equal("Finish the batch?", script.Dialogs[2]);
            Assert.StartsWith("Batch R-0001 is finished", script.Dialogs[4]);
            Assert.Equal(new[] { "R-0002" }, open);
        }

        [Fact]
        public void StockItemCreateNeedsItsRequiredFields()
        {
            bool enabledWithoutCharge = true, enabledWithCharge = false;
            string goods = null, scanned = null;
            // An unknown item barcode opens StockItemCreate with the code filled in. Next stays
            // disabled until the charge field has text.
            UiScript script = StartBatch(LoggedIn(), 0)
                .On("BatchProcessing", form => Click(form, "Next", 0))
                .On("StockItemSelect", form => Scan(form, "2999000000001"))
                .On("StockItemCreate", form =>
                {
                    scanned = UiScript.Find<TextBox>(form, "textBoxBarcode").Text;
                    enabledWithoutCharge = UiScript.Find<Button>(form, "Next").Enabled;
                    UiScript.Find<TextBox>(form, "textBoxCharge").Text = "W2701";
                    enabledWithCharge = UiScript.Find<Button>(form, "Next").Enabled;
                    Click(form, "Next");
                })
                .On("StockItemQuantitySelect", form =>
                {
                    goods = UiScript.Find<Label>(form, "labelCharge").Text;
                    Click(form, "Back");
                })
                .On("StockItemCreate", form => Click(form, "Back"))
                .On("StockItemSelect", form => Click(form, "Back"));
            BreakAndExit(script).RunProgram();
            Assert.Equal("2999000000001", scanned);
            Assert.False(enabledWithoutCharge);
            Assert.True(enabledWithCharge);
            Assert.Equal("W2701", goods);
        }

        [Fact]
        public void QuantityKeepsItsLimitsAndABiggerOneIsConfirmed()
        {
            decimal clamped = 0;
            // Uses the second batch, whose item here allows at most 100.
            UiScript script = StartBatch(LoggedIn(), 1)
                .On("BatchProcessing", form => Click(form, "Next", 0))
                .On("StockItemSelect", form => Click(form, "Next", 0))
                .On("StockItemQuantitySelect", form =>
                {
                    NumberTextBox quantity = UiScript.Find<NumberTextBox>(form, "textBoxQuantity");
                    // 150 is above the maximum, so Quantity reads 100. The 20 typed next is more
                    // than is left to deliver and asks for confirmation.
                    quantity.Text = "150";
                    clamped = quantity.Quantity;
                    quantity.Text = "20";
                    Click(form, "Next");
                })
                .Answer(DialogResult.No)
                .On("StockItemQuantitySelect", form => Click(form, "Next"))
                .Answer(DialogResult.Yes)
                .On("TargetPlaceSelect", form => Scan(form, "B-02-01"));
            BreakAndExit(script).RunProgram();
            Assert.Equal(100m, clamped);
            Assert.Equal("The quantity is bigger than what is left to deliver. Continue?", script.Dialogs[2]);
        }

        [Fact]
        public void ClearedQuantityFallsBackToTheMinimum()
        {
            // A standalone control with no program running. Clearing the text after a value falls
            // back to MinimumQuantity.
            NumberTextBox quantity = new NumberTextBox { MinimumQuantity = 1 };
            quantity.Text = "5";
            quantity.Text = "";
            Assert.Equal(1m, quantity.Quantity);
        }

        [Fact]
        public void BatchInfoListsTheScannedBatch()
        {
            string[] goods = null;
            LoggedIn()
                .On("BatchesList", form => Scan(form, "R-0004"))
                .On("BatchInfo", form =>
                {
                    goods = Column(form, "GoodsCode");
                    Click(form, "Back");
                })
                .On("BatchesList", form => Click(form, "Back"))
                .Exit().RunProgram();
            Assert.Equal(new[] { "G001" }, goods);
        }

        [Fact]
        public void BatchNewCreatesABatchForThePartner()
        {
            string[] partners = null, open = null;
            UiScript script = LoggedIn()
                .On("BatchesList", form => Click(form, "Other"))
                .On("BatchNew", form =>
                {
                    partners = Column(form, "Name");
                    // Row 2 is the third of the three partners. The confirmation reports the new
                    // batch code, and the open list then shows the partner's name.
                    Click(form, "Next", 2);
                })
                .Answer(DialogResult.OK)
                .On("BatchesList", form =>
                {
                    open = Column(form, "F222944__11011");
                    Click(form, "Back");
                })
                .Exit();
            script.RunProgram();
            Assert.Equal(3, partners.Length);
            Assert.StartsWith("New batch R-0005 for Gama Tools s.r.o.", script.Dialogs[0]);
            Assert.Contains("Gama Tools s.r.o.", open);
        }

        [Fact]
        public void UserFunctionRunsAndShowsItsResult()
        {
            string[] functions = null;
            UiScript script = LoggedIn()
                .On("BatchesList", form => Click(form, "UserFunctions"))
                .On("UserFunctions", form =>
                {
                    functions = Column(form, "Name");
                    // Row 0 is the batch-state function. Its result comes back as a message box,
                    // and the screen stays open for Back.
                    Click(form, "Next", 0);
                })
                .Answer(DialogResult.OK)
                .On("UserFunctions", form => Click(form, "Back"))
                .On("BatchesList", form => Click(form, "Back"))
                .Exit();
            script.RunProgram();
            Assert.Equal("Batches by state", functions[0]);
            Assert.Contains("Open: 2", script.Dialogs[0]);
        }
    }
}
