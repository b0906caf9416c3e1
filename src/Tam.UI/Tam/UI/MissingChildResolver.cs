using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Configuration;
using static Melbenex.Tam.Configuration.MismatchCode;

namespace Melbenex.Tam.UI
{
    /// <summary>A resolver that can handle missing or additional contained devices.</summary>
    internal sealed class MissingChildResolver : IResolver
    {
        public IEnumerable SupportedCodes
        {
            get { yield return MissingChild; }
        }

        private static Boolean ShowResolverForm(ChildrenMatchException childEx, Form mainForm)
        {
            using(var form = new MissingChildResolverForm(childEx))
                return form.ShowDialog(mainForm) == DialogResult.OK;
        }

        public Boolean Resolve(Melbenex.Configuration.MatchException mismatch)
        {
            // Only topology, system and link configurations are handled here; any other
            // configuration returns false.
            if(!(mismatch.Configuration is TamTopologyConfiguration || mismatch.Configuration is TamSystemConfiguration || mismatch.Configuration is TamLinkConfiguration))
                return false;
            var exception = (ChildrenMatchException)mismatch;

            // A dialog cannot be shown without an interactive session, so the mismatch stays
            // unresolved. Mono's UserInteractive is always false (its Environment.UserInteractive
            // is a stub that never asks the session), so only .NET asks it.
            if(!SystemInformation.UserInteractive && Type.GetType("Mono.Runtime") == null)
                return false;
            // The first open form owns the dialog. Calls from another thread are marshalled to its
            // UI thread; with no open form the dialog is unowned.
            var mainForm = Application.OpenForms.OfType<Form>().FirstOrDefault();
            return (mainForm == null || !mainForm.InvokeRequired)
                ? ShowResolverForm(exception, mainForm)
                : (Boolean)mainForm.Invoke(new Func<ChildrenMatchException, Form, Boolean>(ShowResolverForm), exception, mainForm);
        }
    }
}
