/// <summary>
/// Holds achievement identifiers as string constants, so callers refer to an achievement by field
/// name instead of repeating the literal. Stages 1 to 6 each have three entries (clear, checkpoint
/// and master), and five more entries cover other achievements. The class is static and has no
/// state or methods, so no call order applies.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// The entries are not in stage order, but this does not matter because callers look them up by
    /// field name.
    /// </summary>
    public const string achievement_stage5_master = "ACHIEVEMENT_ID_STAGE5_MASTER";
    public const string achievement_stage1_master = "ACHIEVEMENT_ID_STAGE1_MASTER";
    public const string achievement_stage5_checkpoint = "ACHIEVEMENT_ID_STAGE5_CHECKPOINT";
    public const string achievement_stage6_clear = "ACHIEVEMENT_ID_STAGE6_CLEAR";
    public const string achievement_stage1_checkpoint = "ACHIEVEMENT_ID_STAGE1_CHECKPOINT";
    public const string achievement_stage4_clear = "ACHIEVEMENT_ID_STAGE4_CLEAR";
    public const string achievement_stage6_checkpoint = "ACHIEVEMENT_ID_STAGE6_CHECKPOINT";
    public const string achievement_stage2_checkpoint = "ACHIEVEMENT_ID_STAGE2_CHECKPOINT";
    public const string achievement_stage4_master = "ACHIEVEMENT_ID_STAGE4_MASTER";
    /// <summary>
    /// Each value is its field name in upper case with "achievement_" turned into
    /// "ACHIEVEMENT_ID_"; for example, achievement_push_man becomes ACHIEVEMENT_ID_PUSH_MAN.
    /// </summary>
    public const string achievement_become_an_aquaman = "ACHIEVEMENT_ID_BECOME_AN_AQUAMAN";
    public const string achievement_stage3_checkpoint = "ACHIEVEMENT_ID_STAGE3_CHECKPOINT";
    public const string achievement_stage1_clear = "ACHIEVEMENT_ID_STAGE1_CLEAR";
    public const string achievement_character_collector = "ACHIEVEMENT_ID_CHARACTER_COLLECTOR";
    public const string achievement_stage4_checkpoint = "ACHIEVEMENT_ID_STAGE4_CHECKPOINT";
    public const string achievement_a_flying_person = "ACHIEVEMENT_ID_A_FLYING_PERSON";
    public const string achievement_stage5_clear = "ACHIEVEMENT_ID_STAGE5_CLEAR";
    public const string achievement_stage6_master = "ACHIEVEMENT_ID_STAGE6_MASTER";
    public const string achievement_stage3_clear = "ACHIEVEMENT_ID_STAGE3_CLEAR";
    /// <summary>
    /// Const values are copied into the calling code at compile time, so after editing one, every
    /// assembly that uses it must be rebuilt.
    /// </summary>
    public const string achievement_first_time_push = "ACHIEVEMENT_ID_FIRST_TIME_PUSH";
    public const string achievement_push_man = "ACHIEVEMENT_ID_PUSH_MAN";
    public const string achievement_stage3_master = "ACHIEVEMENT_ID_STAGE3_MASTER";
    public const string achievement_stage2_master = "ACHIEVEMENT_ID_STAGE2_MASTER";
    public const string achievement_stage2_clear = "ACHIEVEMENT_ID_STAGE2_CLEAR";
}
