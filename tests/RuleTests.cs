/*
 * Checks two pure rules without a sample company. Invoices are split into batches of at most ten
 * rows. Command-line switches are read into a parameters object, where some switches take the
 * words that follow them as values.
 */
using System.Linq;
using BELNOLIO.Application;
using MiviMex.Controllers;
using MiviMex.Interfaces;
using MiviMex.Models;
using Xunit;

namespace AttestOnlineSync.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData(25, new[] { 10, 10, 5 })]
        [InlineData(10, new[] { 10 })]
        public void InvoicesAreSentTenARequest(int count, int[] sizes)
        {
            var req = new SupplierInvoicesRequestModelV1();
            // Each element is a separate new invoice, so the Assert.Same below can tell the last
            // input invoice apart from the others.
            req.Data.AddRange(Enumerable.Range(0, count).Select(i => (ISupplierInvoicesRequestV1)new SupplierInvoice()));
            var batches = SupplierInvoiceControllerV1.SplitRequestByRows(req);
            Assert.Equal(sizes, batches.Select(b => b.Data.Count).ToArray());
            // With 25 invoices the expected sizes are 10, 10 and 5. The final batch must end with
            // the very instance that was last in the request, not an equal one.
            Assert.Same(req.Data[count - 1], batches.Last().Data.Last());
        }

        [Fact]
        public void CommandLineSwitchesAreParsed()
        {
            // The two words after the path switch are expected to be joined with a single space up
            // to the next switch, giving one path that contains a space.
            var cp = CommandLineParams.Parse(new[] { "app.exe", "/nogui", "/openinvoice", "/id", "42", "/vismapath", @"C:\Företag\Mitt", "AB", "/shutdown" });
            Assert.True(cp.DisableGui && cp.OpenInvoice && cp.Shutdown);
            Assert.Equal("42", cp.DocumentNumber);
            Assert.Equal(@"C:\Företag\Mitt AB", cp.VismaPath);
            Assert.False(cp.Synchronize);
        }

        [Fact]
        public void ProfileSwitchAndNoSwitches()
        {
            // With only the program name and no switch, Parse is expected to return null rather
            // than an object with every flag off.
            Assert.Null(CommandLineParams.Parse(new[] { "app.exe" }));
            var cp = CommandLineParams.Parse(new[] { "app.exe", "/synchronize", "/profile", "0f8fad5b-d9cb-469f-a165-70867728950e" });
            Assert.True(cp.Synchronize);
            Assert.Equal("0f8fad5b-d9cb-469f-a165-70867728950e", cp.Profile);
        }
    }
}
