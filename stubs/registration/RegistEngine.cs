// Licence stand-in: the registration check (bll.rigist) is not in the tree. This one always
// answers unregistered and holds no key; nothing entered makes it pass.
namespace bll.rigist
{
    public static class RegistEngine
    {
        /// <summary>The check code shown to the user: none.</summary>
        public static string CheckCode { get { return string.Empty; } }

        public static bool IsRegistered { get { return false; } }
    }
}
