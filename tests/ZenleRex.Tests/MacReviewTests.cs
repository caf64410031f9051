extern alias mac;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Xunit;
using ZenleRex.TaxEngine2021;
using mac::ZenleRex.Graphics;
using mac::ZenleRexForMac;

namespace ZenleRex.Tests
{
    public class MacReviewTests
    {
        static TaxFormInputLine Field(string table, string column)
        {
            return (TaxFormInputLine)new TaxFormInputLine { TableName = table, ColumnName = column }.Clone();
        }

        [Fact]
        public void CanvasFieldShowsTheAmountTheReturnHoldsAfterProcessing()
        {
            TaxEngineManager ret = TaxApplication.NewReturn(true);
            ret.SetData("T1135", "Revenu", 12.5);
            TaxFormInputLine line = Field("T1135", "Revenu");
            TaxFormPage page = new TaxFormPage(new CGRect(0f, 0f, 100f, 100f));
            page.Components.Add(line);
            // Built only for its effect: after it, a later SetData shows in the field.
            new TaxFormScrollableCanves(page);
            ret.SetData("T1135", "Revenu", 40.5);
            // Two decimals and a trailing space.
            Assert.Equal("40.50 ", ((NSTextField)line.WinForm).StringValue);
        }

        [Fact]
        public void CanvasFieldShowsCentsUnderTen()
        {
            TaxApplication.NewReturn(true).SetData("T1135", "Revenu", 12.05);
            // Cents under ten keep their leading zero.
            Assert.Equal("12.05 ", ((NSTextField)Field("T1135", "Revenu").WinForm).StringValue);
        }

        [Fact]
        public void CanvasFieldStoresTheAmountTyped()
        {
            TaxEngineManager ret = TaxApplication.NewReturn(true);
            TaxFormInputLine line = Field("T1135", "Revenu");
            NSWindow w = new NSWindow();
            // Focus in, then out below; the typed amount is stored once the field loses focus.
            w.MakeFirstResponder((NSResponder)line.WinForm);
            ((NSTextField)line.WinForm).StringValue = "12.50";
            w.MakeFirstResponder(null);
            Assert.Equal(12.5, ret.GetData("T1135", "Revenu"));
        }

        [Fact]
        public void EditAmountOpensEmptyForANewEntryAfterAnEdit()
        {
            EditAmount e = new EditAmount();
            e.ShowModal(NSMutableDictionary.FromObjectsAndKeys(new NSObject[] { new NSString("tips"), new NSString("10.50"), new NSString("0") },
                new NSObject[] { new NSString("Description"), new NSString("Amount"), new NSString("SortIndex") }), new NSWindow());
            // SendAction is false when nothing handles the selector, so a renamed action fails
            // here.
            Assert.True(NSApplication.SharedApplication.SendAction(new Selector("OkClick:"), e, null));
            // A null dictionary opens an empty entry, and OK on it leaves DialogResult false.
            e.ShowModal(null, new NSWindow());
            Assert.True(NSApplication.SharedApplication.SendAction(new Selector("OkClick:"), e, null));
            Assert.False(e.DialogResult);
        }
    }
}
