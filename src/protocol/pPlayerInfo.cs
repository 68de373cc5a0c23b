/*
 * Protobuf message of a player's state: three optional integers, a battle flag, a pInventory, a
 * list of hotbar integers and a pMapPosition. Each of the three integers keeps a nullable backing
 * field, so a set value, even 0, is written while an unset one is not.
 */
namespace protocol
{
    using System.Collections.Generic;

    using ProtoBuf;

    [ProtoContract]
    public class pPlayerInfo : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public int hand_slot
        {
            get { return __pbn__hand_slot.GetValueOrDefault(); }
            set { __pbn__hand_slot = value; }
        }

        /// <summary>
        /// protobuf-net calls this before writing field 1. After hand_slot = 0 it returns true and
        /// a 0 is sent, while a fresh instance reads 0 but writes nothing.
        /// </summary>
        public bool ShouldSerializehand_slot() => __pbn__hand_slot != null;

        private int? __pbn__hand_slot;

        [ProtoMember(2)]
        public int health
        {
            get { return __pbn__health.GetValueOrDefault(); }
            set { __pbn__health = value; }
        }

        public bool ShouldSerializehealth() => __pbn__health != null;

        private int? __pbn__health;

        [ProtoMember(3)]
        public int food_points
        {
            get { return __pbn__food_points.GetValueOrDefault(); }
            set { __pbn__food_points = value; }
        }

        public bool ShouldSerializefood_points() => __pbn__food_points != null;

        private int? __pbn__food_points;

        [ProtoMember(4)]
        public bool in_battle { get; set; }

        [ProtoMember(5)]
        public pInventory inventory { get; set; }

        /// <summary>
        /// The list has no setter: reading appends to it, and callers fill it in place.
        /// </summary>
        [ProtoMember(6)]
        public List<int> hotbar { get; } = new List<int>();

        [ProtoMember(7)]
        public pMapPosition position { get; set; }
    }
}
