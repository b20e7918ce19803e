namespace Welvidor.RevitAPI.Element
{
    /// <summary>
    /// Where an <see cref="ObjectId"/> identifies its element.
    /// </summary>
    public enum ObjectIdScope
    {
        /// <summary>By element id only.</summary>
        Empty,
        /// <summary>Within the open document.</summary>
        Local,
        /// <summary>Across documents, by the document's global id.</summary>
        Shared,
        /// <summary>By element id, within its document.</summary>
        Private
    }
}
