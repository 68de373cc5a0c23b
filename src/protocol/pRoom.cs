/*
 * Protobuf message describing one room: a 64-bit id, a name, join and edit privileges, a game
 * mode, a template id, days till expiration, and counts of likes, online players and visits.
 */
namespace protocol
{
    using ProtoBuf;

    [ProtoContract]
    public class pRoom : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public long id { get; set; }

        [ProtoMember(2)]
        public string name { get; set; }

        /// <summary>
        /// When unset, both privileges read as OWNER and game_mode reads as SURVIVAL, the 0 values
        /// of their enums; an absent name stays null.
        /// </summary>
        [ProtoMember(3)]
        public pMapPrivilege join_privilege { get; set; }

        [ProtoMember(4)]
        public pMapPrivilege edit_privilege { get; set; }

        [ProtoMember(5)]
        public pGameMode game_mode { get; set; }

        [ProtoMember(6)]
        public int template_id { get; set; }

        [ProtoMember(7)]
        public int days_till_expiration { get; set; }

        [ProtoMember(8)]
        public long likes { get; set; }

        [ProtoMember(9)]
        public int online { get; set; }

        [ProtoMember(10)]
        public long visits { get; set; }
    }
}
