/*
 * Uint-backed enum with no named members; any uint can be cast to it.
 */
namespace CalroVex.MercuryDeviceSupport
{
    public enum FurnaceTypesEnum : uint
    {
    }
}
