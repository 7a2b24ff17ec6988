using System;

namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// Argument checks shared by the CopyFrom and Clone implementations.
    /// </summary>
    public static class CheckParameter
    {
        public static void ForNull(object o, string name = null)
        {
            if (o == null)
            {
                throw new ArgumentNullException(name ?? "o");
            }
        }

        /// <summary>
        /// Throws when an "as" cast gave null, i.e. the object was of another type.
        /// </summary>
        public static void ForAsFailure(object o, string name = null)
        {
            if (o == null)
            {
                throw new ArgumentException("The object is not of the expected type.", name);
            }
        }

        public static void ForMismatchedType(object a, object b, string name = null)
        {
            if (a.GetType() != b.GetType())
            {
                throw new ArgumentException($"Type {a.GetType().Name} does not match type {b.GetType().Name}.", name);
            }
        }
    }
}
