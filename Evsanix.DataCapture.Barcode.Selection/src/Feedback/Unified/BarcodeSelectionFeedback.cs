/*
 * Wraps selection feedback around a BarcodeSelectionFeedbackAbstract and forwards Selection to it.
 * The backing object is either built by the static Factory or supplied by internal code.
 * DefaultFeedback hands out one shared instance, built lazily on first read.
 */
using System;
using System.Threading;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Unified.Shared;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Common.Feedback.Unified;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Unified
{
    public class BarcodeSelectionFeedback
    {
        private readonly BarcodeSelectionFeedbackAbstract implementation;

        internal BarcodeSelectionFeedback()
        {
            implementation = Factory.Create();
        }

        internal BarcodeSelectionFeedback(BarcodeSelectionFeedbackAbstract implementation)
        {
            this.implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
        }

        /// <summary>
        /// With PublicationOnly, racing threads may each build an instance, but only the first one
        /// finished is kept and returned to all callers. The lambda runs on the first Value read,
        /// after the Factory property below has been initialised.
        /// </summary>
        private static readonly Lazy<BarcodeSelectionFeedback> instance = new Lazy<BarcodeSelectionFeedback>(
            () => new BarcodeSelectionFeedback(), LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Indicates whether the given type is supported by the current platform (i.e. platform has a type
        /// that maps 1:1 to this).
        /// </summary>
        public static bool IsSupported => Factory.IsSupported;

        public static BarcodeSelectionFeedback DefaultFeedback
        {
            get
            {
                // Checked before touching the Lazy, so an unsupported platform throws without
                // attempting construction.
                if (!IsSupported)
                    throw ArgumentValidation.NotImplementedInReferenceAssembly();
                return instance.Value;
            }
        }

        public Core.Common.Feedback.Unified.Feedback Selection
        {
            get => Current.Selection;
            set => Current.Selection = value;
        }

        internal BarcodeSelectionFeedbackAbstract Current => implementation ?? throw ArgumentValidation.NotImplementedInReferenceAssembly();

        internal static BarcodeSelectionFeedbackFactory Factory { get; } = new BarcodeSelectionFeedbackFactory();
    }
}
