namespace Planet.Model.Map.Item
{
    using UnityEngine;

    /// <summary>
    /// A kind of item or block, known by its id; how it is held and shown is set by subclasses.
    /// </summary>
    public class Item
    {
        public Item(short id)
        {
            Id = id;
            MaxStackSize = 64;
        }

        public short Id { get; private set; }

        public string Name { get; set; }

        public int MaxStackSize { get; protected set; }

        public virtual Vector3 DefaultBuildToolOffset
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 EnemyItemOffset
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 EnemyItemScale
        {
            get { return Vector3.one; }
        }

        public virtual Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one; }
        }
    }
}
