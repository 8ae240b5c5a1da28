namespace HDialogsDataModels
{
    /// <summary>
    /// A standard list that the drawing type picker offers in its menu, by name.
    /// </summary>
    public class HN_StandardListItem
    {
        public HN_StandardListItem(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
