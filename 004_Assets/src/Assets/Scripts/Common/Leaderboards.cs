/*
 * Provides ten string constants, one per act from 01 to 10, each holding an achievement identifier
 * that callers refer to by name.
 */
namespace noblesse
{
    /// <summary>
    /// Because these are const, each string is copied into the calling code at compile time, so
    /// changing one means rebuilding those callers.
    /// </summary>
    public static class leaderboards
    {
        public const string achievement__act01_ = "ACHIEVEMENT_ID_ACT01";
        public const string achievement__act02_ = "ACHIEVEMENT_ID_ACT02";
        public const string achievement__act03_ = "ACHIEVEMENT_ID_ACT03";
        public const string achievement__act04_ = "ACHIEVEMENT_ID_ACT04";
        public const string achievement__act05_ = "ACHIEVEMENT_ID_ACT05";
        public const string achievement__act06_ = "ACHIEVEMENT_ID_ACT06";
        public const string achievement__act07_ = "ACHIEVEMENT_ID_ACT07";
        public const string achievement__act08_ = "ACHIEVEMENT_ID_ACT08";
        public const string achievement__act09_ = "ACHIEVEMENT_ID_ACT09";
        public const string achievement__act10_ = "ACHIEVEMENT_ID_ACT10";
    }
}
