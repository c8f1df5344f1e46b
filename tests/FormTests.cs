/*
 * Drives the installer's Windows Forms dialogs in-process, reading their private controls by
 * reflection and checking list rows, texts, titles and results. One helper builds and shows a
 * SummaryForm from a licence list. Another keeps a timer running while a blocking action such as a
 * click or Close runs, closing each other visible form so that modal message boxes don't stall the
 * test, and recording what it closed. The connection test relies on the Cli program, which answers
 * for the system it names and lists only expired licences.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using RMCustomDll;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The installer's dialogs under Xvfb.
    /// </summary>
    public class FormTests
    {
        static object Field(object oForm, string sName)
        {
            // GetField sees only fields declared on the form's own runtime class, and a wrong name
            // gives null and so a NullReferenceException here.
            return oForm.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm);
        }

        static SummaryForm ShowSummary(int iFormType, params string[] saLicenses)
        {
            SummaryForm form = new SummaryForm();
            form.SetFormType(iFormType);
            form.SetLicenseInfoArray(new ArrayList(saLicenses));
            form.Show();
            return form;
        }

        static string Rows(SummaryForm form)
        {
            string sRows = "";
            // Each row becomes name|status|image index, for example "Remote Copy|Missing|1", with
            // SubItems[1] as the status column.
            foreach (ListViewItem item in ((ListView)Field(form, "listviewLicense")).Items)
                sRows += item.Text + "|" + item.SubItems[1].Text + "|" + item.ImageIndex + "\n";
            return sRows;
        }

        // Closes every other form that opens (message boxes, the summary form) while fAction runs
        static void CloseOtherForms(Form form, Action fAction, ArrayList alClosed)
        {
            // A System.Windows.Forms.Timer ticks on this thread's message loop, which keeps
            // running inside a modal dialog's loop, so it can close forms that fAction opens while
            // fAction is still blocked.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form other in Application.OpenForms)
                    if (other != form && other.Visible)
                    {
                        alClosed.Add(other.GetType().Name + ": " + other.Text);
                        other.Close();
                        // At most one form is closed per tick, so forms that open one after
                        // another are closed 200 ms apart.
                        return;
                    }
            };
            timer.Start();
            fAction();
            timer.Stop();
        }

        [Fact]
        public void SummaryShowsValidExpiredAndMissingLicenses()
        {
            // Given names keep their input order, a "(Expired)" suffix turns into an Expired
            // status, and known licences that are absent follow as Missing. Image 0 pairs with
            // SUCCESS; the expired VSS Provider gets 2 and an ERROR line, while the other expired
            // or missing ones get 1 and WARNING.
            SummaryForm form = ShowSummary(1, "Virtual Copy", "VSS Provider for Microsoft Windows(Expired)", "Recovery Manager for SQL(Expired)", "Domains");

            Assert.Equal(
                "Virtual Copy|Valid|0\n" +
                "VSS Provider for Microsoft Windows|Expired|2\n" +
                "Recovery Manager for SQL|Expired|1\n" +
                "Domains|Valid|0\n" +
                "Recovery Manager for Exchange|Missing|1\n" +
                "Remote Copy|Missing|1\n", Rows(form));
            string sDescription = ((TextBox)Field(form, "m_Description")).Text;
            Assert.Contains("SUCCESS. \"Virtual Copy\" license is valid", sDescription);
            Assert.Contains("ERROR. \"VSS Provider for Microsoft Windows\" license is required", sDescription);
            Assert.Contains("WARNING. \"Recovery Manager for SQL\" license is required", sDescription);
            Assert.Contains("WARNING. \"Remote Copy\" license is required", sDescription);
            Assert.Equal("Operation Failed", form.Text);
            form.Close();
        }

        [Fact]
        public void SummaryReportsMissingRequiredLicensesAsErrorsAndTitlesByFormType()
        {
            // With an empty list every known licence shows as Missing in the form's own order. VSS
            // Provider and Virtual Copy get image 2 and ERROR, the rest get 1. The title follows
            // form type 0, "Operation Success", despite those errors.
            SummaryForm form = ShowSummary(0);

            Assert.Equal(
                "Recovery Manager for SQL|Missing|1\n" +
                "Recovery Manager for Exchange|Missing|1\n" +
                "VSS Provider for Microsoft Windows|Missing|2\n" +
                "Virtual Copy|Missing|2\n" +
                "Remote Copy|Missing|1\n", Rows(form));
            Assert.Contains("ERROR. \"Virtual Copy\" license is required", ((TextBox)Field(form, "m_Description")).Text);
            Assert.Equal("Operation Success", form.Text);
            form.Close();
        }

        [Fact]
        public void ConnectionDialogReachesTheCLIAndShowsTheRefusedLicenses()
        {
            // Clicking OK sends these credentials to the CLI. The system ID comes back, but every
            // licence is expired, so a failed summary opens and then one more form. The dialog
            // stays without OK, and sInServPassword stays null.
            InServInfoFormEncrypted form = new InServInfoFormEncrypted();
            Assert.NotNull(form.Icon);
            form.Show();
            ((TextBox)Field(form, "m_InServNameCtrl")).Text = "inserv1";
            ((TextBox)Field(form, "m_InServUserNameCtrl")).Text = "3paradm";
            ((TextBox)Field(form, "m_InServPasswordCtrl")).Text = "secret1";
            ArrayList alClosed = new ArrayList();

            CloseOtherForms(form, ((Button)Field(form, "bntOK")).PerformClick, alClosed);

            Assert.Equal("1300001", form.sInServSystemIDString);
            Assert.Equal("SummaryForm: Operation Failed", alClosed[0]);
            Assert.Equal(2, alClosed.Count);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Null(form.sInServPassword);
            form.DialogResult = DialogResult.Cancel;
            form.Close();
        }

        [Fact]
        public void CancellingTheFolderBrowserKeepsThePasswordPath()
        {
            InServInfoForm form = new InServInfoForm();
            form.Show();
            TextBox path = (TextBox)Field(form, "m_InServPasswdPath");
            path.Text = "/tmp/InServPasswd.pwf";
            // The folder browser runs on its own thread while this one waits: cancel it from a third
            System.Threading.Timer timer = new System.Threading.Timer(delegate
            {
                // OpenForms is copied before the loop, and BeginInvoke runs each Close on the
                // thread that owns that form. The timer first fires after 1000 ms and then every
                // 500 ms until it is disposed.
                foreach (Form other in new ArrayList(Application.OpenForms))
                    if (other != form && other.Visible)
                        other.BeginInvoke(new Action(other.Close));
            }, null, 1000, 500);

            ((Button)Field(form, "bntFileBrowse")).PerformClick();

            timer.Dispose();
            string sPath = path.Text;
            form.DialogResult = DialogResult.Cancel;
            form.Close();

            // Cancelling leaves bHasSelectedFolder false and the typed path as it was; the path
            // was read before Close.
            Assert.False(form.bHasSelectedFolder);
            Assert.Equal("/tmp/InServPasswd.pwf", sPath);
        }

        [Fact]
        public void ClosingWithAnEmptyFieldIsRefused()
        {
            InServInfoForm form = new InServInfoForm();
            Assert.NotNull(form.Icon);
            form.Show();
            ArrayList alClosed = new ArrayList();

            // Close with empty fields opens exactly one form, which the timer closes, and the
            // dialog stays visible.
            CloseOtherForms(form, form.Close, alClosed);

            Assert.Single(alClosed);
            Assert.True(form.Visible);
            // Setting Cancel first lets the next Close go through, where the plain Close above was
            // refused.
            form.DialogResult = DialogResult.Cancel;
            form.Close();
        }
    }
}
