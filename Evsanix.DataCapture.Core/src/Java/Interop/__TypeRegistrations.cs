/*
 * Tells the Java interop runtime how to turn a JNI class name from this assembly's com/evsanix
 * packages into a managed Type. RegisterPackages hands TypeManager.RegisterPackages two arrays
 * matched by position: package paths and one lookup converter per package. On its first call, each
 * converter fills its own static table of "java/Name:Managed.Name" strings. It then calls Lookup,
 * which asks TypeManager.LookupTypeMapping for the managed name and loads it with Type.GetType.
 * The static tables are the only state, and the converters run only once the runtime has received
 * them from RegisterPackages.
 */
using System;

namespace Java.Interop
{
    /// <summary>
    /// Has only static members; RegisterPackages is the one public entry point and everything else
    /// is private.
    /// </summary>
    internal class __TypeRegistrations
    {
        /// <summary>
        /// Each table stays null until its package's converter first runs, and later calls for that
        /// package reuse the same array. Each entry is a Java name, a colon, then a managed type
        /// name.
        /// </summary>
        private static string[] package_com_evsanix_datacapture_core_area_mappings;
        private static string[] package_com_evsanix_datacapture_core_capture_mappings;
        private static string[] package_com_evsanix_datacapture_core_common_buffer_mappings;
        private static string[] package_com_evsanix_datacapture_core_common_mappings;
        private static string[] package_com_evsanix_datacapture_core_common_feedback_mappings;
        private static string[] package_com_evsanix_datacapture_core_common_geometry_mappings;
        private static string[] package_com_evsanix_datacapture_core_common_graphic_mappings;
        private static string[] package_com_evsanix_datacapture_core_data_mappings;
        private static string[] package_com_evsanix_datacapture_core_json_mappings;
        private static string[] package_com_evsanix_datacapture_core_license_mappings;
        private static string[] package_com_evsanix_datacapture_core_source_mappings;
        private static string[] package_com_evsanix_datacapture_core_time_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_animation_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_control_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_gesture_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_orientation_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_style_mappings;
        private static string[] package_com_evsanix_datacapture_core_ui_viewfinder_mappings;
        /// <summary>
        /// This is the only table outside the core packages; it serves
        /// com/evsanix/datacapture/tools/internal/sdk.
        /// </summary>
        private static string[] package_com_evsanix_datacapture_tools_internal_sdk_mappings;

        public static void RegisterPackages()
        {
            // Position matters here: packages[i] is paired with lookups[i], so both arrays must
            // keep the same length (20) and order. For example, index 10 is
            // com/evsanix/datacapture/core/source, and lookups[10] is the source converter.
            // Swapping two entries in only one array would send that package's classes to the
            // wrong table, where they would resolve to null.
            var packages = new string[] {
                "com/evsanix/datacapture/core/area",
                "com/evsanix/datacapture/core/capture",
                "com/evsanix/datacapture/core/common/buffer",
                "com/evsanix/datacapture/core/common",
                "com/evsanix/datacapture/core/common/feedback",
                "com/evsanix/datacapture/core/common/geometry",
                "com/evsanix/datacapture/core/common/graphic",
                "com/evsanix/datacapture/core/data",
                "com/evsanix/datacapture/core/json",
                "com/evsanix/datacapture/core/license",
                "com/evsanix/datacapture/core/source",
                "com/evsanix/datacapture/core/time",
                "com/evsanix/datacapture/core/ui/animation",
                "com/evsanix/datacapture/core/ui/control",
                "com/evsanix/datacapture/core/ui",
                "com/evsanix/datacapture/core/ui/gesture",
                "com/evsanix/datacapture/core/ui/orientation",
                "com/evsanix/datacapture/core/ui/style",
                "com/evsanix/datacapture/core/ui/viewfinder",
                "com/evsanix/datacapture/tools/internal/sdk"
            };
            // Each method group converts to Converter<string, Type> because each converter takes a
            // JNI class name and returns a Type or null.
            var lookups = new Converter<string, Type>[] {
                lookup_com_evsanix_datacapture_core_area_package,
                lookup_com_evsanix_datacapture_core_capture_package,
                lookup_com_evsanix_datacapture_core_common_buffer_package,
                lookup_com_evsanix_datacapture_core_common_package,
                lookup_com_evsanix_datacapture_core_common_feedback_package,
                lookup_com_evsanix_datacapture_core_common_geometry_package,
                lookup_com_evsanix_datacapture_core_common_graphic_package,
                lookup_com_evsanix_datacapture_core_data_package,
                lookup_com_evsanix_datacapture_core_json_package,
                lookup_com_evsanix_datacapture_core_license_package,
                lookup_com_evsanix_datacapture_core_source_package,
                lookup_com_evsanix_datacapture_core_time_package,
                lookup_com_evsanix_datacapture_core_ui_animation_package,
                lookup_com_evsanix_datacapture_core_ui_control_package,
                lookup_com_evsanix_datacapture_core_ui_package,
                lookup_com_evsanix_datacapture_core_ui_gesture_package,
                lookup_com_evsanix_datacapture_core_ui_orientation_package,
                lookup_com_evsanix_datacapture_core_ui_style_package,
                lookup_com_evsanix_datacapture_core_ui_viewfinder_package,
                lookup_com_evsanix_datacapture_tools_internal_sdk_package
            };
            // Nothing in this class calls the converters itself; after this call they are reached
            // only through the runtime's type manager.
            TypeManager.RegisterPackages(packages, lookups);
        }

        /// <summary>
        /// This is the shared tail of every converter. For
        /// com/evsanix/datacapture/core/json/JsonValue in the json table, it gets
        /// Evsanix.DataCapture.Core.Json.JsonValue back and loads that Type.
        /// </summary>
        private static Type Lookup(string[] mappings, string javaType)
        {
            string managedType = TypeManager.LookupTypeMapping(mappings, javaType);
            // A Java name missing from the table gives null, which the converter passes back
            // unchanged.
            if (managedType == null)
                return null;
            // The managed names carry no assembly name, so Type.GetType searches the calling
            // assembly and then the core library. A name found in neither also gives null rather
            // than an exception.
            return Type.GetType(managedType);
        }

        /// <summary>
        /// Resolves classes in the area package. Its third entry shows the nested form: the Java
        /// nested class RectangularLocationSelection$Companion is paired with the managed
        /// RectangularLocationSelection/Companion.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_area_package(string klass)
        {
            // The table is built on the first call only; every later call skips this block and
            // reuses the cached array.
            if (package_com_evsanix_datacapture_core_area_mappings == null) {
                package_com_evsanix_datacapture_core_area_mappings = new string[] {
                    "com/evsanix/datacapture/core/area/RadiusLocationSelection:Evsanix.DataCapture.Core.Area.RadiusLocationSelection",
                    "com/evsanix/datacapture/core/area/RectangularLocationSelection:Evsanix.DataCapture.Core.Area.RectangularLocationSelection",
                    "com/evsanix/datacapture/core/area/RectangularLocationSelection$Companion:Evsanix.DataCapture.Core.Area.RectangularLocationSelection/Companion"
                };
            }
            // Any klass not among these three names gets null back, including a name from another
            // package that was routed here.
            return Lookup(package_com_evsanix_datacapture_core_area_mappings, klass);
        }

        /// <summary>
        /// Resolves the capture package. The two listener entries end in $DefaultImpls on the Java
        /// side but map to top-level managed types with DefaultImpls appended to the name. For
        /// example, DataCaptureContextFrameListener$DefaultImpls maps to
        /// DataCaptureContextFrameListenerDefaultImpls.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_capture_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_capture_mappings == null) {
                package_com_evsanix_datacapture_core_capture_mappings = new string[] {
                    "com/evsanix/datacapture/core/capture/DataCaptureContext:Evsanix.DataCapture.Core.Capture.DataCaptureContext",
                    "com/evsanix/datacapture/core/capture/DataCaptureContext$Companion:Evsanix.DataCapture.Core.Capture.DataCaptureContext/Companion",
                    "com/evsanix/datacapture/core/capture/DataCaptureContextBuilder:Evsanix.DataCapture.Core.Capture.DataCaptureContextBuilder",
                    "com/evsanix/datacapture/core/capture/DataCaptureContextFrameListener$DefaultImpls:Evsanix.DataCapture.Core.Capture.DataCaptureContextFrameListenerDefaultImpls",
                    "com/evsanix/datacapture/core/capture/DataCaptureContextListener$DefaultImpls:Evsanix.DataCapture.Core.Capture.DataCaptureContextListenerDefaultImpls",
                    "com/evsanix/datacapture/core/capture/DataCaptureContextSettings:Evsanix.DataCapture.Core.Capture.DataCaptureContextSettings",
                    "com/evsanix/datacapture/core/capture/DataCaptureContextSettings$Companion:Evsanix.DataCapture.Core.Capture.DataCaptureContextSettings/Companion",
                    "com/evsanix/datacapture/core/capture/DataCaptureVersion:Evsanix.DataCapture.Core.Capture.DataCaptureVersion"
                };
            }
            // Of the eight entries, only DataCaptureContext and DataCaptureContextSettings have a
            // Companion mapping.
            return Lookup(package_com_evsanix_datacapture_core_capture_mappings, klass);
        }

        /// <summary>
        /// Holds a single EncodingRange entry. EncodingRangeSerializer sits in the geometry table
        /// instead, because each table is keyed by the Java package its class is declared in.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_common_buffer_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_common_buffer_mappings == null) {
                package_com_evsanix_datacapture_core_common_buffer_mappings = new string[] {
                    "com/evsanix/datacapture/core/common/buffer/EncodingRange:Evsanix.DataCapture.Core.Common.Buffer.EncodingRange"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_common_buffer_mappings, klass);
        }

        /// <summary>
        /// Covers only classes directly in the common package. The common/buffer, common/feedback,
        /// common/geometry and common/graphic paths are separate entries in packages, with their
        /// own converters, even though they share this prefix.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_common_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_common_mappings == null) {
                package_com_evsanix_datacapture_core_common_mappings = new string[] {
                    "com/evsanix/datacapture/core/common/ContextStatus:Evsanix.DataCapture.Core.Common.ContextStatus",
                    "com/evsanix/datacapture/core/common/ContextStatusSerializer:Evsanix.DataCapture.Core.Common.ContextStatusSerializer",
                    "com/evsanix/datacapture/core/common/Direction:Evsanix.DataCapture.Core.Common.Direction",
                    "com/evsanix/datacapture/core/common/DirectionSerializer:Evsanix.DataCapture.Core.Common.DirectionSerializer"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_common_mappings, klass);
        }

        /// <summary>
        /// Has eight entries: AssetSound and ResourceSound, plus Feedback, Sound and Vibration,
        /// each of the last three with its Companion nested class.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_common_feedback_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_common_feedback_mappings == null) {
                package_com_evsanix_datacapture_core_common_feedback_mappings = new string[] {
                    "com/evsanix/datacapture/core/common/feedback/AssetSound:Evsanix.DataCapture.Core.Common.Feedback.AssetSound",
                    "com/evsanix/datacapture/core/common/feedback/Feedback:Evsanix.DataCapture.Core.Common.Feedback.Feedback",
                    "com/evsanix/datacapture/core/common/feedback/Feedback$Companion:Evsanix.DataCapture.Core.Common.Feedback.Feedback/Companion",
                    "com/evsanix/datacapture/core/common/feedback/ResourceSound:Evsanix.DataCapture.Core.Common.Feedback.ResourceSound",
                    "com/evsanix/datacapture/core/common/feedback/Sound:Evsanix.DataCapture.Core.Common.Feedback.Sound",
                    "com/evsanix/datacapture/core/common/feedback/Sound$Companion:Evsanix.DataCapture.Core.Common.Feedback.Sound/Companion",
                    "com/evsanix/datacapture/core/common/feedback/Vibration:Evsanix.DataCapture.Core.Common.Feedback.Vibration",
                    "com/evsanix/datacapture/core/common/feedback/Vibration$Companion:Evsanix.DataCapture.Core.Common.Feedback.Vibration/Companion"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_common_feedback_mappings, klass);
        }

        /// <summary>
        /// This is the largest table, with 25 entries. Ten of its classes have a matching
        /// Serializer entry, and every Java name maps to a managed type with the same simple name
        /// in Evsanix.DataCapture.Core.Common.Geometry.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_common_geometry_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_common_geometry_mappings == null) {
                package_com_evsanix_datacapture_core_common_geometry_mappings = new string[] {
                    "com/evsanix/datacapture/core/common/geometry/Anchor:Evsanix.DataCapture.Core.Common.Geometry.Anchor",
                    "com/evsanix/datacapture/core/common/geometry/AnchorSerializer:Evsanix.DataCapture.Core.Common.Geometry.AnchorSerializer",
                    "com/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer:Evsanix.DataCapture.Core.Common.Geometry.EncodingRangeSerializer",
                    "com/evsanix/datacapture/core/common/geometry/FloatWithUnit:Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit",
                    "com/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnitSerializer",
                    "com/evsanix/datacapture/core/common/geometry/MarginsWithUnit:Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit",
                    "com/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnitSerializer",
                    "com/evsanix/datacapture/core/common/geometry/MeasureUnit:Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit",
                    "com/evsanix/datacapture/core/common/geometry/Point:Evsanix.DataCapture.Core.Common.Geometry.Point",
                    "com/evsanix/datacapture/core/common/geometry/PointSerializer:Evsanix.DataCapture.Core.Common.Geometry.PointSerializer",
                    "com/evsanix/datacapture/core/common/geometry/PointWithUnit:Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit",
                    "com/evsanix/datacapture/core/common/geometry/PointWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.PointWithUnitSerializer",
                    "com/evsanix/datacapture/core/common/geometry/Quadrilateral:Evsanix.DataCapture.Core.Common.Geometry.Quadrilateral",
                    "com/evsanix/datacapture/core/common/geometry/QuadrilateralSerializer:Evsanix.DataCapture.Core.Common.Geometry.QuadrilateralSerializer",
                    "com/evsanix/datacapture/core/common/geometry/Rect:Evsanix.DataCapture.Core.Common.Geometry.Rect",
                    "com/evsanix/datacapture/core/common/geometry/RectSerializer:Evsanix.DataCapture.Core.Common.Geometry.RectSerializer",
                    "com/evsanix/datacapture/core/common/geometry/RectWithUnit:Evsanix.DataCapture.Core.Common.Geometry.RectWithUnit",
                    "com/evsanix/datacapture/core/common/geometry/RectWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.RectWithUnitSerializer",
                    "com/evsanix/datacapture/core/common/geometry/Size2:Evsanix.DataCapture.Core.Common.Geometry.Size2",
                    "com/evsanix/datacapture/core/common/geometry/SizeWithAspect:Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect",
                    "com/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer:Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectSerializer",
                    "com/evsanix/datacapture/core/common/geometry/SizeWithUnit:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit",
                    "com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitAndAspect",
                    "com/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitSerializer",
                    "com/evsanix/datacapture/core/common/geometry/SizingMode:Evsanix.DataCapture.Core.Common.Geometry.SizingMode"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_common_geometry_mappings, klass);
        }

        /// <summary>
        /// Has four entries. Of these, only ImageBuffer has a Companion, mapped to the nested
        /// managed ImageBuffer/Companion.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_common_graphic_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_common_graphic_mappings == null) {
                package_com_evsanix_datacapture_core_common_graphic_mappings = new string[] {
                    "com/evsanix/datacapture/core/common/graphic/Channel:Evsanix.DataCapture.Core.Common.Graphic.Channel",
                    "com/evsanix/datacapture/core/common/graphic/ImageBuffer:Evsanix.DataCapture.Core.Common.Graphic.ImageBuffer",
                    "com/evsanix/datacapture/core/common/graphic/ImageBuffer$Companion:Evsanix.DataCapture.Core.Common.Graphic.ImageBuffer/Companion",
                    "com/evsanix/datacapture/core/common/graphic/ImagePlane:Evsanix.DataCapture.Core.Common.Graphic.ImagePlane"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_common_graphic_mappings, klass);
        }

        /// <summary>
        /// FrameDataSerializer and FrameDataSerializerKt are distinct Java classes, and each maps
        /// to a managed type of the same name.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_data_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_data_mappings == null) {
                package_com_evsanix_datacapture_core_data_mappings = new string[] {
                    "com/evsanix/datacapture/core/data/FrameDataSerializer:Evsanix.DataCapture.Core.Data.FrameDataSerializer",
                    "com/evsanix/datacapture/core/data/FrameDataSerializerKt:Evsanix.DataCapture.Core.Data.FrameDataSerializerKt",
                    "com/evsanix/datacapture/core/data/Range:Evsanix.DataCapture.Core.Data.Range"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_data_mappings, klass);
        }

        /// <summary>
        /// Holds a single JsonValue entry, so any other class name in this package resolves to
        /// null.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_json_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_json_mappings == null) {
                package_com_evsanix_datacapture_core_json_mappings = new string[] {
                    "com/evsanix/datacapture/core/json/JsonValue:Evsanix.DataCapture.Core.Json.JsonValue"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_json_mappings, klass);
        }

        /// <summary>
        /// The managed names here use the Com.Evsanix.DataCapture.Core.Internal.License namespace
        /// rather than Evsanix.DataCapture.Core. Expiration's three Java nested classes (Available,
        /// NotAvailable and Perpetual) map to nested managed types of Expiration, and
        /// LicenseInfo$WhenMappings likewise to LicenseInfo/WhenMappings.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_license_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_license_mappings == null) {
                package_com_evsanix_datacapture_core_license_mappings = new string[] {
                    "com/evsanix/datacapture/core/license/Expiration:Com.Evsanix.DataCapture.Core.Internal.License.Expiration",
                    "com/evsanix/datacapture/core/license/Expiration$Available:Com.Evsanix.DataCapture.Core.Internal.License.Expiration/Available",
                    "com/evsanix/datacapture/core/license/Expiration$NotAvailable:Com.Evsanix.DataCapture.Core.Internal.License.Expiration/NotAvailable",
                    "com/evsanix/datacapture/core/license/Expiration$Perpetual:Com.Evsanix.DataCapture.Core.Internal.License.Expiration/Perpetual",
                    "com/evsanix/datacapture/core/license/LicenseInfo:Com.Evsanix.DataCapture.Core.Internal.License.LicenseInfo",
                    "com/evsanix/datacapture/core/license/LicenseInfo$WhenMappings:Com.Evsanix.DataCapture.Core.Internal.License.LicenseInfo/WhenMappings"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_license_mappings, klass);
        }

        /// <summary>
        /// The managed name need not match the Java one. BitmapFrameSource and its Companion
        /// resolve to ImageFrameSource and ImageFrameSource/Companion, so searching for a managed
        /// type called BitmapFrameSource will not find this binding.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_source_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_source_mappings == null) {
                package_com_evsanix_datacapture_core_source_mappings = new string[] {
                    "com/evsanix/datacapture/core/source/BitmapFrameSource:Evsanix.DataCapture.Core.Source.ImageFrameSource",
                    "com/evsanix/datacapture/core/source/BitmapFrameSource$Companion:Evsanix.DataCapture.Core.Source.ImageFrameSource/Companion",
                    "com/evsanix/datacapture/core/source/Camera:Evsanix.DataCapture.Core.Source.Camera",
                    "com/evsanix/datacapture/core/source/Camera$Companion:Evsanix.DataCapture.Core.Source.Camera/Companion",
                    "com/evsanix/datacapture/core/source/CameraPosition:Evsanix.DataCapture.Core.Source.CameraPosition",
                    "com/evsanix/datacapture/core/source/CameraPositionSerializer:Evsanix.DataCapture.Core.Source.CameraPositionSerializer",
                    "com/evsanix/datacapture/core/source/CameraSettings:Evsanix.DataCapture.Core.Source.CameraSettings",
                    "com/evsanix/datacapture/core/source/FocusGestureStrategy:Evsanix.DataCapture.Core.Source.FocusGestureStrategy",
                    "com/evsanix/datacapture/core/source/FocusGestureStrategySerializer:Evsanix.DataCapture.Core.Source.FocusGestureStrategySerializer",
                    "com/evsanix/datacapture/core/source/FrameSource$DefaultImpls:Evsanix.DataCapture.Core.Source.FrameSourceDefaultImpls",
                    "com/evsanix/datacapture/core/source/FrameSourceListener$DefaultImpls:Evsanix.DataCapture.Core.Source.FrameSourceListenerDefaultImpls",
                    "com/evsanix/datacapture/core/source/FrameSourceState:Evsanix.DataCapture.Core.Source.FrameSourceState",
                    "com/evsanix/datacapture/core/source/FrameSourceStateSerializer:Evsanix.DataCapture.Core.Source.FrameSourceStateSerializer",
                    "com/evsanix/datacapture/core/source/TorchState:Evsanix.DataCapture.Core.Source.TorchState",
                    "com/evsanix/datacapture/core/source/TorchStateSerializer:Evsanix.DataCapture.Core.Source.TorchStateSerializer",
                    "com/evsanix/datacapture/core/source/VideoResolution:Evsanix.DataCapture.Core.Source.VideoResolution",
                    "com/evsanix/datacapture/core/source/VideoResolutionSerializer:Evsanix.DataCapture.Core.Source.VideoResolutionSerializer"
                };
            }
            // Of the 17 entries, the two $DefaultImpls classes map to the top-level
            // FrameSourceDefaultImpls and FrameSourceListenerDefaultImpls. The state and settings
            // enums are each listed with their Serializer class.
            return Lookup(package_com_evsanix_datacapture_core_source_mappings, klass);
        }

        /// <summary>
        /// Maps into Com.Evsanix.Datacapture.Core.Internal.Sdk.Time, which spells Datacapture with
        /// a lowercase c. Type.GetType compares names case-sensitively here, so this string must
        /// match the managed namespace exactly or the lookup yields null.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_time_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_time_mappings == null) {
                package_com_evsanix_datacapture_core_time_mappings = new string[] {
                    "com/evsanix/datacapture/core/time/TimeInterval:Com.Evsanix.Datacapture.Core.Internal.Sdk.Time.TimeInterval",
                    "com/evsanix/datacapture/core/time/TimeInterval$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Time.TimeInterval/Companion"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_time_mappings, klass);
        }

        /// <summary>
        /// Has six entries, with one nested class: DynamicAnimation$ViewProperty maps to
        /// DynamicAnimation/ViewProperty.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_animation_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_animation_mappings == null) {
                package_com_evsanix_datacapture_core_ui_animation_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/animation/DynamicAnimation:Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation",
                    "com/evsanix/datacapture/core/ui/animation/DynamicAnimation$ViewProperty:Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation/ViewProperty",
                    "com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat:Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat",
                    "com/evsanix/datacapture/core/ui/animation/FloatValueHolder:Evsanix.DataCapture.Core.UI.Animation.FloatValueHolder",
                    "com/evsanix/datacapture/core/ui/animation/SpringAnimation:Evsanix.DataCapture.Core.UI.Animation.SpringAnimation",
                    "com/evsanix/datacapture/core/ui/animation/SpringForce:Evsanix.DataCapture.Core.UI.Animation.SpringForce"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_animation_mappings, klass);
        }

        /// <summary>
        /// TorchSwitchControl has both Companion and WhenMappings nested entries, while
        /// ZoomSwitchControl has only a Companion, for five entries in all.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_control_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_control_mappings == null) {
                package_com_evsanix_datacapture_core_ui_control_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/control/TorchSwitchControl:Evsanix.DataCapture.Core.UI.Control.TorchSwitchControl",
                    "com/evsanix/datacapture/core/ui/control/TorchSwitchControl$Companion:Evsanix.DataCapture.Core.UI.Control.TorchSwitchControl/Companion",
                    "com/evsanix/datacapture/core/ui/control/TorchSwitchControl$WhenMappings:Evsanix.DataCapture.Core.UI.Control.TorchSwitchControl/WhenMappings",
                    "com/evsanix/datacapture/core/ui/control/ZoomSwitchControl:Evsanix.DataCapture.Core.UI.Control.ZoomSwitchControl",
                    "com/evsanix/datacapture/core/ui/control/ZoomSwitchControl$Companion:Evsanix.DataCapture.Core.UI.Control.ZoomSwitchControl/Companion"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_control_mappings, klass);
        }

        /// <summary>
        /// Covers only classes directly in com/evsanix/datacapture/core/ui, since the ui
        /// subpackages are registered separately. In packages this path sits at index 14, between
        /// ui/control and ui/gesture, and its converter sits at the same index in lookups.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_mappings == null) {
                package_com_evsanix_datacapture_core_ui_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/DataCaptureView:Evsanix.DataCapture.Core.UI.DataCaptureView",
                    "com/evsanix/datacapture/core/ui/DataCaptureView$Companion:Evsanix.DataCapture.Core.UI.DataCaptureView/Companion",
                    "com/evsanix/datacapture/core/ui/LogoStyle:Evsanix.DataCapture.Core.UI.LogoStyle"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_mappings, klass);
        }

        /// <summary>
        /// The two $DefaultImpls Java classes map to the top-level FocusGestureListenerDefaultImpls
        /// and ZoomGestureListenerDefaultImpls, while SwipeToZoom and TapToFocus keep their names.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_gesture_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_gesture_mappings == null) {
                package_com_evsanix_datacapture_core_ui_gesture_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/gesture/FocusGestureListener$DefaultImpls:Evsanix.DataCapture.Core.UI.Gesture.FocusGestureListenerDefaultImpls",
                    "com/evsanix/datacapture/core/ui/gesture/SwipeToZoom:Evsanix.DataCapture.Core.UI.Gesture.SwipeToZoom",
                    "com/evsanix/datacapture/core/ui/gesture/TapToFocus:Evsanix.DataCapture.Core.UI.Gesture.TapToFocus",
                    "com/evsanix/datacapture/core/ui/gesture/ZoomGestureListener$DefaultImpls:Evsanix.DataCapture.Core.UI.Gesture.ZoomGestureListenerDefaultImpls"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_gesture_mappings, klass);
        }

        /// <summary>
        /// Has three entries: DeviceOrientation with its Mapper and Serializer classes.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_orientation_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_orientation_mappings == null) {
                package_com_evsanix_datacapture_core_ui_orientation_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/orientation/DeviceOrientation:Evsanix.DataCapture.Core.UI.Orientation.DeviceOrientation",
                    "com/evsanix/datacapture/core/ui/orientation/DeviceOrientationMapper:Evsanix.DataCapture.Core.UI.Orientation.DeviceOrientationMapper",
                    "com/evsanix/datacapture/core/ui/orientation/DeviceOrientationSerializer:Evsanix.DataCapture.Core.UI.Orientation.DeviceOrientationSerializer"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_orientation_mappings, klass);
        }

        /// <summary>
        /// Holds only Brush and its Companion.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_style_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_style_mappings == null) {
                package_com_evsanix_datacapture_core_ui_style_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/style/Brush:Evsanix.DataCapture.Core.UI.Style.Brush",
                    "com/evsanix/datacapture/core/ui/style/Brush$Companion:Evsanix.DataCapture.Core.UI.Style.Brush/Companion"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_style_mappings, klass);
        }

        /// <summary>
        /// Has nine entries and no nested classes; every managed name mirrors its Java simple name
        /// under Evsanix.DataCapture.Core.UI.Viewfinder.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_core_ui_viewfinder_package(string klass)
        {
            if (package_com_evsanix_datacapture_core_ui_viewfinder_mappings == null) {
                package_com_evsanix_datacapture_core_ui_viewfinder_mappings = new string[] {
                    "com/evsanix/datacapture/core/ui/viewfinder/AimerViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.AimerViewfinder",
                    "com/evsanix/datacapture/core/ui/viewfinder/CombinedViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.CombinedViewfinder",
                    "com/evsanix/datacapture/core/ui/viewfinder/LaserlineViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.LaserlineViewfinder",
                    "com/evsanix/datacapture/core/ui/viewfinder/LaserlineViewfinderStyle:Evsanix.DataCapture.Core.UI.Viewfinder.LaserlineViewfinderStyle",
                    "com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinder",
                    "com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderAnimation:Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinderAnimation",
                    "com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle:Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinderLineStyle",
                    "com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle:Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinderStyle",
                    "com/evsanix/datacapture/core/ui/viewfinder/SpotlightViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.SpotlightViewfinder"
                };
            }
            return Lookup(package_com_evsanix_datacapture_core_ui_viewfinder_mappings, klass);
        }

        /// <summary>
        /// This is the last converter, at index 19 in both arrays. Its one entry maps
        /// ProxyCache$DefaultImpls to the top-level ProxyCacheDefaultImpls in
        /// Com.Evsanix.Datacapture.Tools.Internal.Sdk, which also spells Datacapture with a
        /// lowercase c.
        /// </summary>
        private static Type lookup_com_evsanix_datacapture_tools_internal_sdk_package(string klass)
        {
            if (package_com_evsanix_datacapture_tools_internal_sdk_mappings == null) {
                package_com_evsanix_datacapture_tools_internal_sdk_mappings = new string[] {
                    "com/evsanix/datacapture/tools/internal/sdk/ProxyCache$DefaultImpls:Com.Evsanix.Datacapture.Tools.Internal.Sdk.ProxyCacheDefaultImpls"
                };
            }
            return Lookup(package_com_evsanix_datacapture_tools_internal_sdk_mappings, klass);
        }
    }
}
