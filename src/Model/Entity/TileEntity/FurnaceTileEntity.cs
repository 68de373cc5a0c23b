/*
 * Names the furnace's three slots and tracks two burn processes, fuel burning and item burning, as
 * active flags. Setting a slot turns the item stack into a protocol stack and passes it to the
 * base UpdateSlot, which raises the slot-update event. Reading a slot builds a fresh ItemStack.
 * Initialize loads the slots in the base, then reads the process flags from the message's furnace
 * part.
 */
using Planet.Enums;
using Planet.Model.Map.Item;
using protocol;

namespace Planet.Model.Entity.TileEntity
{
    /// <summary>
    /// Slot 0 is the source, slot 1 the fuel and slot 2 the result.
    /// </summary>
    public class FurnaceTileEntity : TileEntity, IFurnaceTileEntity
    {
        public FurnaceTileEntity(IItemStackFactory itemStackFactory) : base(itemStackFactory)
        {
            FuelBurningProcess = new FurnaceProcess();
            ItemBurningProcess = new FurnaceProcess();
        }

        public override TileEntityType Type
        {
            get { return TileEntityType.Furnace; }
        }

        public ItemStack Source
        {
            get { return this[0]; }
            set { UpdateSlot(0, value); }
        }

        public ItemStack Fuel
        {
            get { return this[1]; }
            set { UpdateSlot(1, value); }
        }

        public ItemStack Result
        {
            get { return this[2]; }
            set { UpdateSlot(2, value); }
        }

        public FurnaceProcess FuelBurningProcess { get; private set; }

        public FurnaceProcess ItemBurningProcess { get; private set; }

        public override void Initialize(pBlockEntity blockEntity)
        {
            base.Initialize(blockEntity);
            UpdateProcesses(blockEntity.furnace);
        }

        public void UpdateProcesses(pFurnace furnace)
        {
            // A message without furnace data leaves both processes as they were, instead of
            // switching them off.
            if (furnace == null)
            {
                return;
            }

            Set(FuelBurningProcess, furnace.fuel_burning_process);
            Set(ItemBurningProcess, furnace.item_burning_process);
        }

        private static void Set(FurnaceProcess process, pProcess value)
        {
            // A missing process counts as inactive, so a null process and is_active being false
            // both clear the flag.
            process.IsActive = value != null && value.is_active;
        }

        private void UpdateSlot(int index, ItemStack itemStack)
        {
            // A null stack is stored as an empty pItemStack; its item is null, so the base indexer
            // reads it back as null.
            UpdateSlot(index, itemStack == null
                ? new pItemStack()
                : new pItemStack
                {
                    item = new pItem { type = itemStack.Item.Id, metadata = itemStack.ItemDamage },
                    size = itemStack.StackSize
                });
        }
    }
}
