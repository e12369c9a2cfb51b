/*
 * A print preview window whose print button does not print. It opens a PrintDialog to choose all
 * pages or a range, then stores the choice in public fields for the caller to act on. The
 * constructor finds the toolbar among the dialog's controls and sends its first button to
 * selectPages. Saving the PrintController in OnLoad and restoring it in OnFormClosed lets a
 * Print() after closing work normally.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 印刷プレビュー。印刷ボタンで印刷するページの範囲を選ぶ。
    /// 印刷は呼び出し側が mOK, FromPage, ToPage を見て行う（全ページなら 0）。
    /// </summary>
    public class SelectPrintPreviewDialog : PrintPreviewDialog
    {
        /// <summary>
        /// mOK turns true only when the PrintDialog returns OK. FromPage and ToPage stay 0 when all
        /// pages are chosen, and callers read 0 as no limit.
        /// </summary>
        public bool mOK = false;
        public int FromPage = 0;
        public int ToPage = 0;
        public bool AutoClose = false;
        private PrintController printController;

        public SelectPrintPreviewDialog()
        {
            foreach (Control c in Controls)
            {
                ToolBar bar = c as ToolBar;
                ToolStrip strip = c as ToolStrip;
                if (bar != null)
                {
                    // Only the button at index 0, the print button, opens page selection.
                    bar.ButtonClick += (s, e) => { if (bar.Buttons.IndexOf(e.Button) == 0) selectPages(); };
                }
                else if (strip != null)
                {
                    ToolStripItem print = strip.Items[0];
                    print.Visible = false;
                    // The original print item is hidden and replaced at the same position by a
                    // button with its image that calls selectPages.
                    strip.Items.Insert(0, new ToolStripButton(null, print.Image, (s, e) => selectPages()) { ToolTipText = "印刷" });
                }
            }
        }

        // Mono のプレビューは Document の PrintController をプレビュー用のままにするので、
        // 閉じるときに元へ戻す（呼び出し側の Print() が印刷し、次のプレビューも描ける）
        protected override void OnLoad(EventArgs e)
        {
            printController = Document.PrintController;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Document.PrintController = printController;
            base.OnFormClosed(e);
        }

        private void selectPages()
        {
            PrintDialog pd = new PrintDialog();
            pd.Document = Document;
            pd.AllowSomePages = true;
            pd.PrinterSettings.MinimumPage = 1;
            // Pages 1 to 9999 may be entered; the range boxes start at 1 and "all pages" is
            // preselected.
            pd.PrinterSettings.MaximumPage = 9999;
            pd.PrinterSettings.FromPage = 1;
            pd.PrinterSettings.ToPage = 1;
            pd.PrinterSettings.PrintRange = PrintRange.AllPages;
            if (pd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            mOK = true;
            // Only a chosen range copies the page numbers; "all pages" leaves the fields as they
            // are.
            if (pd.PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                FromPage = pd.PrinterSettings.FromPage;
                ToPage = pd.PrinterSettings.ToPage;
            }
            // Closing here also runs OnFormClosed, so the PrintController is restored before the
            // caller prints.
            if (AutoClose)
            {
                Close();
            }
        }
    }
}
