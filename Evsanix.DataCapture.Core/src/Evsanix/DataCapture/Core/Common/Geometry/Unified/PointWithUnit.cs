using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Core.Common.Geometry.Unified
{
    /// <summary>
    /// A point whose coordinates carry their unit; wraps a native point.
    /// </summary>
    public class PointWithUnit
    {
        internal PointWithUnit(Geometry.PointWithUnit nativePoint)
        {
            DependencyRegistry<Geometry.PointWithUnit>.Add(this, ArgumentValidation.RequireNotNull(nativePoint, nameof(nativePoint)));
            DependencyRegistry<PointWithUnit>.Add(nativePoint, this);
        }
    }
}
