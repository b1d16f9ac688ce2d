// Stand-in for the binding generator's JNI marshalling delegates (normally emitted into each binding
// assembly): P = IntPtr (env, this), L = object handle, I = int, J = long, Z = bool, F = float, V = void.
using System;

public delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
public delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
public delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
public delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
public delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
public delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate float _JniMarshal_PPL_F (IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
public delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
public delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
public delegate void _JniMarshal_PPLF_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1);
public delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
public delegate void _JniMarshal_PPLLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, long p2);
public delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
public delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
public delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
public delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
