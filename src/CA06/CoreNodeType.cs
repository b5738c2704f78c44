namespace RalvoRix.CA06
{
    /// <summary>
    /// Kind of a diagram element. Node kinds are named so that ToTitleCase of a jPDL element name
    /// gives the member and ToLower of the member gives the element name back.
    /// </summary>
    public enum CoreNodeType
    {
        Start,
        State,
        End,
        Fork,
        Join,
        Decision,
        Node,
        Task,
        Transition,
        plane
    }
}
