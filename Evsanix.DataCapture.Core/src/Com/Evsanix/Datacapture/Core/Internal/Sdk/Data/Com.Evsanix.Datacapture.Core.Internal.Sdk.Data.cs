using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Data {

	[Register ("com/evsanix/datacapture/core/internal/sdk/data/Subscription", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.Data.ISubscriptionInvoker")]
	public partial interface ISubscription : IJavaObject, IJavaPeerable {
		/// <summary>
		/// The action is a Kotlin Function1. It must implement that Java interface to cross JNI.
		/// </summary>
		[Register ("use", "(Lkotlin/jvm/functions/Function1;)V", "")]
		void Use (global::Kotlin.Jvm.Functions.IFunction1 action);
	}
}
