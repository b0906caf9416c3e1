/*
 * Shared base for converters whose edited object is a ControlEntity or a list of them: it finds
 * the entity, reads its owner as an IWaveformGraph, and reports standard values as supported only
 * when that owner can serve them.
 */
using System.Collections;
using System.ComponentModel;
using NationalInstruments.UI;
using Melbenex.ComponentModel;

namespace Melbenex.Tam.Scope.Design {
    internal abstract class ControlEntityConverter : CustomPropertyListConverter {
        static ControlEntity GetEntity(ITypeDescriptorContext context) {
            ControlEntity entity = null;
            if (context != null) {
                entity = context.Instance as ControlEntity;

                // When several items are selected the instance is a list, and only its first
                // element decides the entity.
                var list = context.Instance as IList; // for multiselection use-case
                if (entity == null && list != null && list.Count > 0)
                    entity = list[0] as ControlEntity;
            }
            return entity;
        }

        protected static IWaveformGraph GetOwner(ITypeDescriptorContext context) {
            IWaveformGraph owner = null;

            var entity = GetEntity(context);

            if (entity != null)
                owner = entity.Owner as IWaveformGraph;

            return owner;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            var entity = GetEntity(context);
            // A null context still reports support; otherwise a disposed entity or one without a
            // graph owner turns the list off.
            return (context == null) || ((entity != null) && !entity.IsDisposed && entity.Owner is IWaveformGraph);
        }
    }
}
