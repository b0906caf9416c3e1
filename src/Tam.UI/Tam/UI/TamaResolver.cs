using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using Ookii.Dialogs.WinForms;

using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Configuration;
using static Melbenex.Tam.Configuration.MismatchCode;

namespace Melbenex.Tam.UI
{
    /// <summary>A resolver that can handle missing Tama binaries.</summary>
    internal sealed class TamaResolver : IResolver
    {
        private static Boolean ShowResolverForm(TamConfigurationMatchException ex, Form mainForm)
        {
            using(var form = new TamaResolverForm(ex))
                return form.ShowDialog(mainForm) == DialogResult.OK;
        }

        public IEnumerable SupportedCodes
        {
            get { yield return TamaMissing; }
        }

        public Boolean Resolve(Melbenex.Configuration.MatchException mismatch)
        {
            // Only TamaNode configurations are handled; returning false leaves the mismatch
            // unresolved.
            if(!(mismatch.Configuration is TamaNodeConfiguration))
                return false;
            if(!(mismatch is TamConfigurationMatchException exception))
                return false;

            // A dialog cannot be shown without an interactive session, so the mismatch stays
            // unresolved. Mono's UserInteractive is always false (its Environment.UserInteractive
            // is a stub that never asks the session), so only .NET asks it.
            if(!SystemInformation.UserInteractive && Type.GetType("Mono.Runtime") == null)
                return false;
            // The first open form owns the dialog. When called off its UI thread, the call is
            // marshalled there; with no open form the dialog is unowned.
            var mainForm = Application.OpenForms.OfType<Form>().FirstOrDefault();
            return (mainForm == null || !mainForm.InvokeRequired)
                ? ShowResolverForm(exception, mainForm)
                : (Boolean)mainForm.Invoke(new Func<TamConfigurationMatchException, Form, Boolean>(ShowResolverForm), exception, mainForm);
        }
    }
}
