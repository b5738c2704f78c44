namespace RalvoRix.CA06
{
    /// <summary>
    /// Assignment attribute of a jPDL task, with '-' written '_'; none writes no attribute.
    /// </summary>
    public enum CoreNType
    {
        none,
        assignee,
        candidate_groups,
        candidate_users,
        swimlane
    }
}
