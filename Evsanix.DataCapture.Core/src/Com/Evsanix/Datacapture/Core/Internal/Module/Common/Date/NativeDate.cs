/*
 * Exposes a Java date value type to .NET in two directions. The abstract NativeDate lets a managed
 * subclass supply day, month, year and seconds since the epoch to Java: Java reaches each one
 * through a GetXHandler delegate, found by the name in the method's Register attribute, which
 * calls n_X, which finds the managed object and calls the abstract method. NativeDateInvoker goes
 * the other way, calling the same four Java methods on a Java object that has no managed subclass.
 * Create asks Java to build a date from day, month and year and wraps the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date {

	/// <summary>
	///  Date model, value object.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/common/date/NativeDate", DoNotGenerateAcw=true)]
	public abstract class NativeDate : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// Cached marshaling delegate for the Java day() callback; it stays null until
		/// GetDayHandler first runs.
		/// </summary>
		static Delegate? cb_day;
#pragma warning restore 0169
		/// <summary>
		/// The runtime calls this handler by the name given in Day's Register attribute when it
		/// links Java day() to managed code; the delegate is built on the first call and the same
		/// one is returned afterwards.
		/// </summary>
		static Delegate GetDayHandler ()
		{
			// There is no lock around the check and the assignment, so two threads arriving
			// together may each build a delegate, and both wrap the same n_Day.
			if (cb_day == null)
				cb_day = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Day);
			return cb_day;
		}

		/// <summary>
		/// jnienv and native__this are raw JNI pointers, and the Java caller still owns the this
		/// reference, which is why the lookup below uses DoNotTransfer.
		/// </summary>
		static int n_Day (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java this reference to its managed NativeDate; the ! only silences the null
			// warning and checks nothing.
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch, so the subclass's Day override supplies the int handed back to
			// Java.
			return __this.Day ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='day' and count(parameter)=0]"
		[global::Android.Runtime.Register ("day", "()I", "GetDayHandler")]
		public abstract int Day ();

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as cb_day, for the Java month() callback.
		/// </summary>
		static Delegate? cb_month;
#pragma warning restore 0169
		static Delegate GetMonthHandler ()
		{
			if (cb_month == null)
				cb_month = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Month);
			return cb_month;
		}

		/// <summary>
		/// Same peer lookup as n_Day; it returns the subclass's Month value to Java as a JNI int.
		/// </summary>
		static int n_Month (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Month ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='month' and count(parameter)=0]"
		[global::Android.Runtime.Register ("month", "()I", "GetMonthHandler")]
		public abstract int Month ();

#pragma warning disable 0169
		/// <summary>
		/// Uses the _JniMarshal_PP_J delegate shape because the JNI signature ()J returns a 64-bit
		/// long, not an int.
		/// </summary>
		static Delegate? cb_secondsSinceEpochUInt64;
#pragma warning restore 0169
		static Delegate GetSecondsSinceEpochUInt64Handler ()
		{
			if (cb_secondsSinceEpochUInt64 == null)
				cb_secondsSinceEpochUInt64 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_SecondsSinceEpochUInt64);
			return cb_secondsSinceEpochUInt64;
		}

		/// <summary>
		/// The subclass's 64-bit value goes back to Java as a signed JNI long with no conversion.
		/// </summary>
		static long n_SecondsSinceEpochUInt64 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SecondsSinceEpochUInt64 ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='secondsSinceEpochUInt64' and count(parameter)=0]"
		[global::Android.Runtime.Register ("secondsSinceEpochUInt64", "()J", "GetSecondsSinceEpochUInt64Handler")]
		public abstract long SecondsSinceEpochUInt64 ();

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as cb_day, for the Java year() callback.
		/// </summary>
		static Delegate? cb_year;
#pragma warning restore 0169
		static Delegate GetYearHandler ()
		{
			if (cb_year == null)
				cb_year = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Year);
			return cb_year;
		}

		/// <summary>
		/// Same peer lookup as n_Day; it returns the subclass's Year value to Java as a JNI int.
		/// </summary>
		static int n_Year (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Year ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='year' and count(parameter)=0]"
		[global::Android.Runtime.Register ("year", "()I", "GetYearHandler")]
		public abstract int Year ();

		/// <summary>
		/// Member lookup table for the Java class, bound to NativeDate as its managed type; the
		/// constructor and Create resolve their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/common/date/NativeDate", typeof (NativeDate));

		/// <summary>
		/// Hides the inherited class_ref, so code that asks this type gets this Java class's handle
		/// and not java.lang.Object's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's table makes inherited Java.Lang.Object operations resolve against
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class handle that ThresholdType pairs with.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type tied to the table; this is NativeDate here, while the invoker's table
		/// reports NativeDateInvoker.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the
		/// reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected NativeDate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/constructor[@name='NativeDate' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeDate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime builds this object for an existing Java
			// instance, and in that case no second Java object may be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument Java constructor: no parameters, void return.
			const string __id = "()V";
			// Passing the runtime type lets a managed subclass get a Java object of its own
			// matching class and not the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper must own the new local reference before FinishCreateInstance runs, since
			// that call completes construction on this handle; the order of these two calls must
			// not change.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='create' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("create", "(III)Lcom/evsanix/datacapture/core/internal/module/common/date/NativeDate;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate? Create (int day, int month, int year)
		{
			// The lookup key joins the Java method name with its JNI signature: three ints in, a
			// NativeDate reference out.
			const string __id = "create.(III)Lcom/evsanix/datacapture/core/internal/module/common/date/NativeDate;";
			try {
				// Arguments go in the order day, month, year to match the Java signature; nothing
				// here checks ranges, so a value such as month 13 reaches Java unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (day);
				__args [1] = new JniArgumentValue (month);
				__args [2] = new JniArgumentValue (year);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes ownership of the returned local reference; a zero handle yields null,
				// hence the nullable return, and a Java object without a managed subclass comes
				// back as NativeDateInvoker.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Common.Date.NativeDate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	/// <summary>
	/// Concrete wrapper for Java NativeDate objects that have no managed subclass; each override
	/// calls the Java method by name and signature.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/common/date/NativeDate", DoNotGenerateAcw=true)]
	internal class NativeDateInvoker : NativeDate {

		public NativeDateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "invoker only used to activate instances for subclasses")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='day' and count(parameter)=0]"
		[global::Android.Runtime.Register ("day", "()I", "GetDayHandler")]
		public override unsafe int Day ()
		{
			// Uses a virtual JNI call, so the Java object's own day() runs; the null argument list
			// matches the empty Java parameter list.
			const string __id = "day.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='month' and count(parameter)=0]"
		[global::Android.Runtime.Register ("month", "()I", "GetMonthHandler")]
		public override unsafe int Month ()
		{
			// Same virtual call pattern as Day, for month().
			const string __id = "month.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='secondsSinceEpochUInt64' and count(parameter)=0]"
		[global::Android.Runtime.Register ("secondsSinceEpochUInt64", "()J", "GetSecondsSinceEpochUInt64Handler")]
		public override unsafe long SecondsSinceEpochUInt64 ()
		{
			// Uses the Int64 call because the signature ()J returns a Java long.
			const string __id = "secondsSinceEpochUInt64.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.common.date']/class[@name='NativeDate']/method[@name='year' and count(parameter)=0]"
		[global::Android.Runtime.Register ("year", "()I", "GetYearHandler")]
		public override unsafe int Year ()
		{
			// Same virtual call pattern as Day, for year().
			const string __id = "year.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// A table separate from NativeDate's, because it is bound to NativeDateInvoker; the four
		/// overrides above resolve through this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/common/date/NativeDate", typeof (NativeDateInvoker));
	}
}
