/*
 * Wraps one Activity so app code can show toasts, one-button and two-button alert dialogs and a
 * single progress dialog, and can launch email, dialer, PDF viewer and in-app web page screens,
 * all against that activity. Dialog showing is posted through RunOnUiThread, so those methods can
 * be called from background threads, and the shared ProgressDialog field is read and replaced only
 * inside the posted actions. SavePdfToInternalStorage ties the pieces together. It shows the
 * progress dialog and copies an asset on a worker task. It then dismisses the dialog and either
 * reports the error in a prompt or hands the saved path to a callback.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Text.RegularExpressions;
using Android.Net;
using Java.IO;
using Android.OS;


namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>
    /// General purpose layer providing common features like popup messages, displaying the progress bar
    /// Use to save the Activity context
    /// </summary>
    public class ApplicationLayer<T> where T : Activity
    {
        /// <summary>
        /// Every dialog, toast, resource lookup and intent launch goes through this activity, and
        /// it is fixed for the instance's lifetime, so a different foreground activity needs a new
        /// ApplicationLayer.
        /// </summary>
        private readonly Activity _Context;
        /// <summary>
        /// At most one progress dialog is tracked; showing a new one dismisses and replaces the
        /// previous one.
        /// </summary>
        private ProgressDialog ProgressDialog;

        public ApplicationLayer (T activity)
        {
            _Context = (Activity)activity;
        }

        #region ProgressDialog
        /// <summary>
        /// Runs on the UI thread and dismisses any dialog already held first, so progress dialogs
        /// never stack; an AndroidRuntimeException while showing is written to the console and
        /// swallowed.
        /// </summary>
        public void ShowProgressDialog (string message)
        {
            _Context.RunOnUiThread (() => {

                try {
                    if (ProgressDialog != null) {
                        ProgressDialog.Dismiss ();
                        ProgressDialog = null;
                    }

                    ProgressDialog = new ProgressDialog (_Context);
                    ProgressDialog.SetMessage (message);
                    ProgressDialog.Show ();
                } catch (Android.Util.AndroidRuntimeException are) {
                    System.Console.WriteLine (are.ToString ());
                }
            });
        }


        /// <summary>
        /// Dismisses the progress dialog.
        /// </summary>
        public void DismissProgressDialog ()
        {
            // Dismisses only a dialog that is still showing and keeps the reference, which the
            // next ShowProgressDialog replaces; with no dialog shown it does nothing.
            _Context.RunOnUiThread (() => {
                try {
                    if ((ProgressDialog != null) && (ProgressDialog.IsShowing)) {
                        ProgressDialog.Dismiss ();

                    }
                } catch (AndroidRuntimeException are) {
                    System.Console.WriteLine (are.ToString ());
                }
            });
        }
        #endregion

        public void ShowToast (string message)
        {
            // Unlike the dialog methods this is not posted to the UI thread, so it needs to be
            // called from the UI thread or another thread with a Looper.
            Toast.MakeText (_Context, message, ToastLength.Long).Show ();
        }

        public void ShowPromptWithOneButton (string title, string message, string okbuttontext = null, Action okSelectedAction = null, bool cancellable = false)
        {
            // A null or empty label falls back to the localized ok string, with markup stripped by
            // GetStringResource.
            if (string.IsNullOrEmpty(okbuttontext))
            {
                okbuttontext = Utils.GetStringResource(_Context, Resource.String.ok);
            }
            // Wraps the optional callback so the button handler can always invoke it; with no
            // callback, pressing the button only closes the dialog.
            Action okaction = () => {
                if (okSelectedAction != null)   // might be null
                    okSelectedAction();
            };

            // The ContextThemeWrapper makes the builder inflate the dialog with the custom alert
            // style instead of the activity's own theme.
            var theme = new ContextThemeWrapper (_Context, Resource.Style.AlertDialogCustom);
            var alert = new AlertDialog.Builder (theme);
            alert.SetCancelable (cancellable);
            alert.SetTitle (title);
            alert.SetMessage (message);
            alert.SetPositiveButton(okbuttontext, (sender, e) => okaction());
            // The builder is filled on the caller's thread; only the show-and-tint step is posted
            // to the UI thread.
            _Context.RunOnUiThread(ShowAlertAndChangeColor(alert));
        }

        /// <summary>
        /// Returns the show step instead of running it so that callers can hand it to
        /// RunOnUiThread. After Show, it looks up the platform's title divider view by its resource
        /// name in the android package and colors it CarefullyGolden. The lookup has to follow Show
        /// because that view exists only once the dialog is built.
        /// </summary>
        Action ShowAlertAndChangeColor(AlertDialog.Builder dlg)
        {
            return () => {
                dlg.Create();
                var alertDialog = dlg.Show();
                var titleDividerId = _Context.Resources.GetIdentifier("titleDivider", "id", "android");
                var titleDivider = alertDialog.FindViewById (titleDividerId);
                titleDivider.SetBackgroundColor(_Context.Resources.GetColor (Resource.Color.CarefullyGolden));
            };
        }

        public void ShowPromptWithTwoButtons (string title, string message, Action yesAction = null, Action noAction = null,
                                          string yesButtonText = null, string noButtonText = null, bool cancellable = false)
        {
            // Missing button labels fall back to the localized yes and no strings.
            if (string.IsNullOrEmpty(yesButtonText))
            {
                yesButtonText = Utils.GetStringResource(_Context, Resource.String.yes);
            }
            if (string.IsNullOrEmpty(noButtonText))
            {
                noButtonText = Utils.GetStringResource(_Context, Resource.String.no);
            }

            var theme = new ContextThemeWrapper (_Context, Resource.Style.AlertDialogCustom);
            var alert = new AlertDialog.Builder (theme);
            alert.SetCancelable (cancellable);

            // With no title the message is promoted to the title and no body is set, giving a
            // one-line dialog.
            if (!string.IsNullOrEmpty (title)) {
                alert.SetTitle (title);
                alert.SetMessage (message);
            } else {
                alert.SetTitle (message);
            }

            // Each handler checks its own callback, so either action may be null and that button
            // then just closes the dialog.
            alert.SetPositiveButton(yesButtonText, (sender, e) => { if (yesAction != null) yesAction(); });
            alert.SetNegativeButton(noButtonText, (sender, e) => { if (noAction != null) noAction(); });

            _Context.RunOnUiThread(ShowAlertAndChangeColor(alert));
        }

        //PDF
        public void OpenEmail (string address, string attachment = null)
        {
            var intentEmail = new Intent (Intent.ActionSend);
            intentEmail.SetType ("message/rfc822");
            // ExtraEmail takes an array of addresses; a null address becomes one empty entry,
            // leaving the recipient blank.
            intentEmail.PutExtra(Intent.ExtraEmail, new[] { address ?? string.Empty });

            // The attachment name is resolved against the root of external storage and passed as a
            // file URI.
            if (!string.IsNullOrEmpty (attachment)) {
                using (var file = new Java.IO.File (Android.OS.Environment.ExternalStorageDirectory, attachment))
                    intentEmail.PutExtra (Intent.ExtraStream, Android.Net.Uri.FromFile (file));
            }

            // ActivityNotFoundException means no installed app handles message/rfc822, so the user
            // is asked to install an email app.
            try {
                _Context.StartActivity (intentEmail);
            } catch (ActivityNotFoundException ex) {
                ShowPromptWithOneButton (string.Empty, Utils.GetStringResource(_Context, Resource.String.plsinstallemailapp));
            }
        }

        public bool HasTelephone ()
        {
            return _Context.PackageManager.HasSystemFeature (PackageManager.FeatureTelephony);
        }

        public void OpenPhone (string number)
        {
            // Keeps only letters, digits, underscore and dot, so "+1 (555) 123-4567" becomes
            // "15551234567"; a null number makes Regex.Replace throw ArgumentNullException.
            number = Regex.Replace (number, "[^a-zA-Z0-9_.]+", string.Empty, RegexOptions.Compiled);

            var intent = new Intent (Intent.ActionDial);
            intent.SetData (Android.Net.Uri.Parse ("tel:" + number));

            _Context.RunOnUiThread (() => {
                try
                {
                    _Context.StartActivity(intent);
                }
                catch (ActivityNotFoundException ex)
                {
                    ShowPromptWithOneButton(Utils.GetStringResource(_Context, Resource.String.error), "Cannot open phone call");
                }
            });
        }

        public string WriteToFile (string data, string filename)
        {
            // With no name, a GUID in N format (32 hex digits, no hyphens) is used, so each such
            // call writes a new file; the name used is returned.
            if (string.IsNullOrEmpty(filename))
            {
                filename = Guid.NewGuid().ToString("N");
            }
            // Private to the app; other apps are handed files through its content provider.
            using (var sw = new StreamWriter (_Context.OpenFileOutput (filename, FileCreationMode.Private)))
            {
                sw.Write (data);
            }
            return filename;
        }

        public void SavePdfToInternalStorage(string filepath, Action<string> finishedCallback)
        {
            // The asset name doubles as the private file name, so the same name is used to test
            // for, write and return the copy.
            string internalFilepath = _Context.GetFileStreamPath(filepath).Path;
            var javaFile = new Java.IO.File(internalFilepath);
            // An existing copy is reused: the callback runs at once on the caller's thread and no
            // dialog appears.
            if (javaFile.Exists())
            {
                finishedCallback(internalFilepath);
                return;
            }

            //otherwise save it first
            ShowProgressDialog(null);
            // The copy runs off the UI thread; the continuation runs even if the copy fails, so
            // the dialog is always dismissed. A failed copy is deleted, so no partial file is
            // found later, and the user is told instead of the callback being called.
            Task.Factory.StartNew(() =>
            {
                using (var stream = this._Context.Assets.Open(filepath))
                using (var input = _Context.OpenFileOutput(filepath, FileCreationMode.Private))
                    stream.CopyTo(input);
            })
            .ContinueWith(r =>
            {
                // With no explicit scheduler this continuation normally runs on a thread-pool
                // thread, so finishedCallback is not on the UI thread.
                DismissProgressDialog();
                if (r.IsFaulted)
                {
                    _Context.DeleteFile(filepath);
                    // r.Exception is an AggregateException; the prompt shows the message of its
                    // first inner exception, the one thrown by the copy.
                    ShowPromptWithOneButton(Utils.GetStringResource(_Context, Resource.String.error), r.Exception.InnerException.Message);
                }
                else if (finishedCallback != null)
                    finishedCallback (_Context.GetFileStreamPath(filepath).Path);
            });
        }

        public void OpenPdf (string filename)
        {
            Intent intentPdf = new Intent(Intent.ActionView);
            // The viewer receives a content URI under PdfContentProvider with the name appended,
            // so callers pass a bare file name, as MainActivity.View does.
            var uri = Android.Net.Uri.WithAppendedPath (PdfContentProvider.CONTENT_URI, filename);
            intentPdf.SetDataAndType (uri, "application/pdf");
            // NoHistory keeps the viewer out of the back stack once the user leaves it.
            intentPdf.AddFlags(ActivityFlags.NoHistory);
            try
            {
                _Context.StartActivity(intentPdf);
            }
            catch (ActivityNotFoundException ex)
            {
                // With no PDF viewer installed, a cancellable prompt offers an app store listing
                // for a reader; if nothing handles the market URI either, an error prompt follows.
                // Cancel has no action.
                ShowPromptWithTwoButtons("No application found","You must have an application that can display PDF's. By clicking the button below, you'll be redirected to download an application used to view PDF's",()=>{
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetData(Android.Net.Uri.Parse("market://details?id=com.adobe.reader"));
                    try
                    {
                        _Context.StartActivity(intent);
                    }
                    catch (ActivityNotFoundException)
                    {
                        ShowPromptWithOneButton(Utils.GetStringResource(_Context, Resource.String.error), "Cannot open the app store");
                    }
                }, null, "Download 'Adobe Reader'", Utils.GetStringResource(_Context, Resource.String.cancel), true);
            }
        }

        public string GetLocalizedString(int key)
        {
            // Returns the raw resource text, unlike Utils.GetStringResource, which strips markup.
            return _Context.Resources.GetString(key);
        }

        public void OpenWebPage(string url, bool showActionItems = true, bool isAsset = false)
        {
            // The URL and both flags travel as extras under the shared Utils keys, which
            // WebviewActivity reads back by the same names.
            var intent = new Intent(_Context, typeof(WebviewActivity));
            intent.PutExtra(Utils.UrlKey, url);
            intent.PutExtra(Utils.IsAssetKey, isAsset);
            intent.PutExtra(Utils.ShowActionItemsKey, showActionItems);
            _Context.StartActivity(intent);
        }

        public bool IsExternalAvailable()
        {
            string state = Android.OS.Environment.ExternalStorageState;
            // True only in the mounted, read-write state; a read-only mount or removed card gives
            // false.
            return Android.OS.Environment.MediaMounted == state;
        }

    }
}
