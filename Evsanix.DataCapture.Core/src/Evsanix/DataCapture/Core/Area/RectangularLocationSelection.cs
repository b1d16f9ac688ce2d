/*
 * Wraps a Java rectangular location selection so .NET code can build one and read its size through
 * JNI. The three static factories call Java static methods by name and JNI signature, and the size
 * getter calls a Java instance method the same way. Each call then wraps the returned local
 * reference in a managed peer. One static JniPeerMembers cache per class binds the type to its
 * Java class and resolves those methods. The nested Companion wraps the Java companion object,
 * whose instance methods take the same arguments as the static factories. Every call keeps its
 * managed arguments alive until the Java call has returned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Evsanix.DataCapture.Core.Additions;


using Com.Evsanix.Datacapture.Core.Internal.Sdk.Area;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.Area {
  /// <summary>
  /// A location selection specifying a rectangular area.
  /// </summary>
  [global::Android.Runtime.Register ("com/evsanix/datacapture/core/area/RectangularLocationSelection", DoNotGenerateAcw=true)]
  public sealed class RectangularLocationSelection : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Area.ILocationSelection {
    /// <summary>
    /// Per-class JNI cache shared by every member below. The class name string must match the Java
    /// class exactly, or every method lookup through this cache fails.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/area/RectangularLocationSelection", typeof (global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection));

    /// <summary>
    /// JNI class handle for this type, read from the cached peer type so that no new lookup is
    /// made.
    /// </summary>
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards." )]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards.")]
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method has DynamicallyAccessedMembersAttribute.", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards." )]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3052:Cannot dynamically create an instance of generic type, the full type information is not known at compile time.", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards." )]
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      // Managed type paired with ThresholdClass, taken from the same cache so the two always
      // describe one class.
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used by the runtime to wrap an existing Java reference, for example by GetObject below. The
    /// transfer argument decides whether this peer takes ownership of that reference.
    /// </summary>
    internal RectangularLocationSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Creates a new Java object around a native implementation object. The base is given a zero
    /// handle and DoNotTransfer so that the object starts unbound.
    /// </summary>
    [Register (".ctor", "(Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection;)V", "")]
    internal RectangularLocationSelection (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRectangularLocationSelection impl)
      : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // If a handle is already set, this peer is already bound to a Java object, so no second one
      // is created.
      if (Handle != IntPtr.Zero)
        return;

      try {
        unsafe {
          const string __id = "(Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection;)V";
          // The stack buffer holds exactly one argument, matching the single object parameter in
          // the constructor signature.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // A null impl is sent as a null Java reference rather than raising on the managed side.
          __args [0] = new JniArgumentValue ((impl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) impl).Handle);
          // Creation is split into Start and Finish so that SetHandle can bind this managed object
          // to the new Java reference in between. TransferLocalRef makes this peer own and release
          // that local reference.
          var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }
      } finally {
        // Keeps the impl wrapper reachable until the JNI call has used its handle. Without it, the
        // wrapper could be collected mid-call and its Java reference released.
        GC.KeepAlive (impl);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection']/method[@name='getSizeWithUnitAndAspect' and count(parameter)=0]"
    public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitAndAspect SizeWithUnitAndAspect {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection']/method[@name='getSizeWithUnitAndAspect' and count(parameter)=0]"
      [Register ("getSizeWithUnitAndAspect", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect;", "")]
      get {
        // The id joins the Java method name and its JNI signature, and the cache uses it as the
        // lookup key. A mismatch with the Java side makes the call fail.
        const string __id = "getSizeWithUnitAndAspect.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect;";
        try {
          // Nonvirtual call to exactly this class's Java getter, with null standing in for an
          // empty argument list.
          var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
          // GetObject returns the existing managed peer for this Java object, or creates a new
          // wrapper, and takes over the local reference. A null Java result comes back as null.
          return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitAndAspect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection']/method[@name='withHeightAndAspectRatio' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.FloatWithUnit'] and parameter[2][@type='float']]"
    [Register ("withHeightAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;", "")]
    public static unsafe global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection CreateWithHeightAndAspectRatio (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit height, float widthToHeightAspectRatio)
    {
      try {
        unsafe {
          // In the signature, F is a Java float, so the aspect ratio is passed as a raw float,
          // unlike the height, which is passed as an object reference.
          const string __id = "withHeightAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;";
          JniArgumentValue* __args = stackalloc JniArgumentValue [2];
          // A null height becomes a null Java reference. The outcome then depends on the Java
          // method.
          __args [0] = new JniArgumentValue ((height == null) ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
          __args [1] = new JniArgumentValue (widthToHeightAspectRatio);
          // Static JNI call with no receiver: the Java withHeightAndAspectRatio method builds the
          // object, and this wraps it as a new managed peer.
          var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
          return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
      } finally {
        // Keeps the height wrapper alive until the Java call has finished reading its handle.
        GC.KeepAlive (height);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection']/method[@name='withSize' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.SizeWithUnit']]"
    [Register ("withSize", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;", "")]
    public static unsafe global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection Create (global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit size)
    {
      try {
        unsafe {
          // Binds the .NET name Create to the Java static withSize method, which takes one
          // size-with-unit argument.
          const string __id = "withSize.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;";
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue ((size == null) ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
          // Same static call and wrapping path as the height factory, with only the single size
          // reference passed.
          var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
          return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
      } finally {
        // Keeps the size wrapper alive across the JNI call.
        GC.KeepAlive (size);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection']/method[@name='withWidthAndAspectRatio' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.FloatWithUnit'] and parameter[2][@type='float']]"
    [Register ("withWidthAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;", "")]
    public static unsafe global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection CreateWithWidthAndAspectRatio (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit width, float heightToWidthAspectRatio)
    {
      try {
        unsafe {
          // Mirrors the height factory, but here the ratio is named height-to-width, whereas the
          // height factory's ratio is named width-to-height. Callers must pass the ratio for the
          // factory they call.
          const string __id = "withWidthAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;";
          JniArgumentValue* __args = stackalloc JniArgumentValue [2];
          __args [0] = new JniArgumentValue ((width == null) ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
          __args [1] = new JniArgumentValue (heightToWidthAspectRatio);
          // Static call to the Java withWidthAndAspectRatio method. The result is wrapped the same
          // way as in the other factories.
          var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
          return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
      } finally {
        // Keeps the width wrapper alive across the JNI call.
        GC.KeepAlive (width);
      }
    }

    /// <summary>
    /// Binding for the Java companion class. DoNotGenerateAcw tells the build not to generate a
    /// Java callable wrapper, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/area/RectangularLocationSelection$Companion", DoNotGenerateAcw=true)]
    internal sealed class Companion : global::Java.Lang.Object {
      /// <summary>
      /// This is a separate cache bound to the companion class name, so the lookups below resolve
      /// against the companion rather than the outer class.
      /// </summary>
      static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/area/RectangularLocationSelection$Companion", typeof (global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection.Companion));

      internal static IntPtr class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards." )]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards.")]
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      protected override IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method has DynamicallyAccessedMembersAttribute.", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards." )]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3052:Cannot dynamically create an instance of generic type, the full type information is not known at compile time.", Justification = "This API is a thin wrapper around a native API, preserving the native types while changing the naming to follow .NET standards." )]
      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// The only constructor, used to wrap an existing Java reference, so this code can obtain a
      /// Companion only from a Java handle.
      /// </summary>
      internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection.Companion']/method[@name='withHeightAndAspectRatio' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.FloatWithUnit'] and parameter[2][@type='float']]"
      [Register ("withHeightAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;", "")]
      public unsafe global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection WithHeightAndAspectRatio (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit height, float widthToHeightAspectRatio)
      {
        try {
          unsafe {
            const string __id = "withHeightAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((height == null) ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
            __args [1] = new JniArgumentValue (widthToHeightAspectRatio);
            // Unlike the outer factory, this makes an instance call on the companion object
            // itself, passing this as the receiver. The argument layout and the result wrapping
            // are unchanged.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
          }
        } finally {
          // Keeps the height wrapper alive until the instance call returns.
          GC.KeepAlive (height);
        }
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection.Companion']/method[@name='withSize' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.SizeWithUnit']]"
      [Register ("withSize", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;", "")]
      public unsafe global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection WithSize (global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit size)
      {
        try {
          unsafe {
            const string __id = "withSize.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((size == null) ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
            // Instance call to withSize on the companion, with the same single reference argument
            // as the static Create.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
          }
        } finally {
          // Keeps the size wrapper alive across the JNI call.
          GC.KeepAlive (size);
        }
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RectangularLocationSelection.Companion']/method[@name='withWidthAndAspectRatio' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.FloatWithUnit'] and parameter[2][@type='float']]"
      [Register ("withWidthAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;", "")]
      public unsafe global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection WithWidthAndAspectRatio (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit width, float heightToWidthAspectRatio)
      {
        try {
          unsafe {
            const string __id = "withWidthAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)Lcom/evsanix/datacapture/core/area/RectangularLocationSelection;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((width == null) ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
            __args [1] = new JniArgumentValue (heightToWidthAspectRatio);
            // Instance call on the companion, with the height-to-width ratio passed as a raw
            // float.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
          }
        } finally {
          // Keeps the width wrapper alive across the JNI call.
          GC.KeepAlive (width);
        }
      }
    }
  }
}
