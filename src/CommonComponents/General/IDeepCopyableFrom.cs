/*
 * Lets an existing object take over another object's state in place through CopyFrom.
 */
namespace CalroVex.CommonComponents.General
{
    public interface IDeepCopyableFrom
    {
        void CopyFrom(object o);
    }
}
