/*
 * Static properties that Reg fills after a successful sign-in, so any form can read the signed-in
 * account.
 */
namespace Demo
{
    public static class AuthUser
    {
        // Экспортируемые свойства
        public static int Id { get; set; }
        public static string FIO { get; set; }
        public static string Role { get; set; }
    }

}
