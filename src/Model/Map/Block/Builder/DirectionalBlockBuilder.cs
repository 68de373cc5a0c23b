/*
 * Builds mesh and lighting for an oriented block. Each face set in the data's faces mask is
 * rotated by the metadata direction, and geometry is emitted with the rotated face's vertices.
 * Light is sampled at an offset given by the rotated face.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;

namespace Planet.Model.Map.Block.Builder
{
	public class DirectionalBlockBuilder : BlockBuilder, IDirectionalBlockBuilder
	{
		public DirectionalBlockBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
		: base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options) {}

		public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
		{
			CardinalDirections dir = block.GetDirection(blockData.Metadata);
			byte facesMask = blockData.FacesMask;
			// An empty mask returns false and builds nothing.
			if (facesMask == 0)
			{
				return false;
			}
			// A mask of exactly 128 returns true without emitting geometry or light.
			if (facesMask == 128)
			{
				return true;
			}

			for (int i = 0; i < Faces.Length; i++)
			{
				// Bit i selects Faces[i]. For example, a mask of 5 builds faces 0 and 2.
				if ((facesMask & (1 << i)) != 0)
				{
					CubeFace face = Faces[i];
					CubeFace dirFace = block.TransformFace(face, dir);
					// A light-only pass skips geometry but still computes lighting below.
					if (!onlyLight)
						BuildFace(face, block, (UnityEngine.Vector3)localPos, mesh, Vertices[(int)dirFace], blockData.Metadata);
					var coord = worldPos + block.GetAlphaCoords(dirFace);
					BuildFaceLight(map, dirFace, coord, mesh, 4);
				}
			}
			return true;
		}
	}
}
