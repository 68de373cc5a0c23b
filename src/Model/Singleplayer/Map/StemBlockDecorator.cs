/*
 * Ages a stem block on random ticks and, once it is fully aged, tries to place a fruit block
 * beside it. UpdateTick checks light and a tick roll, then uses GetGrowRate, which scores the soil
 * beneath and any nearby stems, to set the odds of a growth step. A step either raises the age
 * kept in metadata, or, past MaxAge, picks a horizontal side and places the fruit block with a
 * facing from DirectionToCardinalDirection. GetDropBlocks uses the same MaxAge as a bit mask to
 * decide on extra drops.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Singleplayer.Map
{
    public class StemBlockDecorator : BlockDecorator, IBlockDynamic
    {
        private readonly IMap _map;
        private readonly ISunLightService _sunLightService;
        private readonly IBlocksProcessService _blocksProcessService;
        private readonly IBlockDecoratorSet _blockSet;
        /// <summary>
        /// Id of the fruit block this stem places and will not grow beside an existing one;
        /// distinct from Block.Id, the stem's own id.
        /// </summary>
        private readonly byte _blockId;

        public StemBlockDecorator(IMap map, ISunLightService sunLightService, IBlocksProcessService blocksProcessService, IBlockDecoratorSet blockSet, byte blockId)
        {
            _map = map;
            _sunLightService = sunLightService;
            _blocksProcessService = blocksProcessService;
            _blockSet = blockSet;
            _blockId = blockId;
        }

        public IEnumerable<Vector3i> UpdateTick(Vector3i pos, bool isSurvival)
        {
            Block.BlockData blockData = _map.GetBlockData(pos);
            // Effective light is sky light shifted by the current sun offset and floored at zero,
            // or block light if higher; below 9 the tick does nothing.
            var lightLevel = Math.Max(0, blockData.SkyLight + _sunLightService.CurrentLightLevelOffset);
            lightLevel = Math.Max(lightLevel, blockData.BlockLight);
            var blockMetadata = blockData.Metadata;

            //Стеблю нужен свет для роста
            if (lightLevel < 9 || Random.Next(0, 0x64) != 0)
                return null;

            float growthRate = GetGrowRate(_map, pos, _blockSet);
            // A higher rate shrinks the roll range: a rate of 10 gives 25/10 = 2.5, truncated to
            // 2, so Next(0, 3); a rate of 1 gives Next(0, 26).
            if (Random.Next(0, (int)(0x19 / growthRate) + 1) == 0)
            {
                // With MaxAge 7, metadata 7 becomes 8, so the step fruits instead of ageing; a
                // grown stem keeps its age and retries on later steps.
                if ((byte)(blockMetadata + 1) > MaxAge)
                {
                    foreach (var dir in Vector3i.HorizontalDirections)
                    {
                        // Не растёт тыква, если одна уже рядом. Нужно ж их собирать
                        if (_map.GetBlockData(pos + dir).Id == _blockId)
                            return null;
                    }

                    // The fruit is placed only if the chosen cell is empty and the block under it
                    // has id 60, 3 or 31; otherwise this step changes nothing.
                    var fruitDirection = Vector3i.HorizontalDirections[Random.Next(Vector3i.HorizontalDirections.Length)];
                    // The fruit's metadata comes from the fruit block's own GetMetadata, given the
                    // facing and a zero position.
                    var fruitMetadata = _blockSet[_blockId].Block
                        .GetMetadata(DirectionToCardinalDirection(fruitDirection), _map, Vector3i.Zero);
                    var anotherBlock = _map.GetBlockData(pos + fruitDirection + Vector3i.Down).Id;
                    if (_map.GetBlockData(pos + fruitDirection).IsEmpty)
                    {
                        if (anotherBlock == 60 || anotherBlock == 3 || anotherBlock == 31)
                        {
                            _blocksProcessService.PutBlockData(_blockId, fruitMetadata.DataLo, pos + fruitDirection, false, false);
                        }
                    }
                }
                else
                {
                    _blocksProcessService.PutBlockData(blockData.Id, (byte)(blockMetadata + 1), pos, false, false);
                }
            }

            // Null is returned when light, the tick roll or the adjacent-fruit check stops the
            // tick; otherwise the position is returned even if nothing changed.
            return new[] { pos };
        }

        /// <summary>
        /// Maps each horizontal unit vector to a facing; any other vector falls back to North.
        /// </summary>
        private CardinalDirections DirectionToCardinalDirection(Vector3i horizontalDirection)
        {
            if (horizontalDirection == Vector3i.Forward)
                return CardinalDirections.South;
            if (horizontalDirection == Vector3i.Back)
                return CardinalDirections.North;
            if (horizontalDirection == Vector3i.Left)
                return CardinalDirections.East;
            if (horizontalDirection == Vector3i.Right)
                return CardinalDirections.West;

            return CardinalDirections.North;
        }

        protected virtual int MaxAge => 7;

        /// <summary>
        /// Starts at 1. Each of the nine blocks one level below adds 0 if the set has no entry, 1
        /// if it has one, or 3 if fertile. The eight outer cells count a quarter, so fully fertile
        /// soil gives 1 + 3 + 8 × 0.75 = 10.
        /// </summary>
        private float GetGrowRate(IMap map, Vector3i pos, IBlockDecoratorSet blockSet)
        {
            var result = 1f;
            var zMinus = map.GetBlockData(pos.X, pos.Y, pos.Z - 1).Id;
            var zPlus = map.GetBlockData(pos.X, pos.Y, pos.Z + 1).Id;
            var xMinus = map.GetBlockData(pos.X - 1, pos.Y, pos.Z).Id;
            var xPlus = map.GetBlockData(pos.X + 1, pos.Y, pos.Z).Id;
            var xMinusZMinus = map.GetBlockData(pos.X - 1, pos.Y, pos.Z - 1).Id;
            var xPlusZMinus = map.GetBlockData(pos.X + 1, pos.Y, pos.Z - 1).Id;
            var xPlusZPlus = map.GetBlockData(pos.X + 1, pos.Y, pos.Z + 1).Id;
            var xMinusZPlus = map.GetBlockData(pos.X - 1, pos.Y, pos.Z + 1).Id;
            var xEqualStemId = xMinus == Block.Id || xPlus == Block.Id;
            var zEqualStemId = zMinus == Block.Id || zPlus == Block.Id;
            var diagonalEqualStemId = xMinusZMinus == Block.Id || xPlusZMinus == Block.Id || xPlusZPlus == Block.Id || xMinusZPlus == Block.Id;

            for (var x2 = pos.X - 1; x2 <= pos.X + 1; ++x2)
            {
                for (var z2 = pos.Z - 1; z2 <= pos.Z + 1; ++z2)
                {
                    var blockAt = map.GetBlockData(x2, pos.Y - 1, z2).Id;
                    var coefficient = 0.0f;
                    var blockType = blockSet[blockAt];
                    if (blockType != null)
                    {
                        coefficient = 1f;
                        if (blockType.IsFertile(map, x2, pos.Y - 1, z2))
                            coefficient = 3f;
                    }

                    if (x2 != pos.X || z2 != pos.Z)
                        coefficient *= 0.25f;

                    result += coefficient;
                }
            }

            // The rate halves if any diagonal neighbour is this stem, or if stems sit on both the
            // X and Z axes; a single row keeps full rate.
            if (diagonalEqualStemId || xEqualStemId && zEqualStemId)
                result *= 0.5f;

            return result;
        }

        /// <summary>
        /// The first drop is always given. The rest come only when all bits of MaxAge are set, so
        /// with MaxAge 7, metadata 7 qualifies.
        /// </summary>
        public override List<pItemStack> GetDropBlocks(byte blockMetadata)
        {
            var result = new List<pItemStack>();
            AddDropItem(result, DropsData[0], 0);

            if ((blockMetadata & MaxAge) == MaxAge && DropsData.Length > 1)
            {
                for (int i = 1; i < DropsData.Length; i++)
                {
                    AddDropItem(result, DropsData[i], 0);
                }
            }

            return result;
        }
    }
}
