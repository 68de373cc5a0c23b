/*
 * Builds mesh geometry and lighting for blocks whose shape depends on a facing direction. For each
 * face enabled in the block's face mask, it copies the block's stored vertices, rotates them from
 * the North orientation toward the block's direction, shifts them by a per-block offset and passes
 * them to the base builder. It then computes light for the direction-transformed face.
 */
using System.Collections.Generic;
using Planet.Model.Options;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools.Map;
using Platform.Enums;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class AsymmetricBlockBuilder : BlockBuilder, IAsymmetricBlockBuilder
    {
        public AsymmetricBlockBuilder(
            IAtlasResources atlasResources,
            ILightCalculationService lightCalcService,
            ISunLightService sunLightService,
            IMeshDataFactory meshDataFactory,
            IOptions options) : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Platform.Model.Data.Static.Block.Block block)
        {
            var direction = block.GetDirection(blockData.Metadata, worldPos);
            var vertices = block.Vertices;
            var visualProperties = blockData.FacesMask;
            
            if (visualProperties == (int)BlockVisualPropertie.Air)
                return false;

            // A mask equal to the Cube value returns true without building any face or light here.
            if (visualProperties == (int)BlockVisualPropertie.Cube)
                return true;
            
            var blockOffset = block.GetOffset(blockData.Metadata, worldPos);

            // Stays null unless fancy graphics is on, and one dictionary is shared by every face
            // of this block.
            Dictionary<Vector3i, byte> adjacentLight = null;
            if (Options.FancyGraphics)
                adjacentLight = new Dictionary<Vector3i, byte>();

            for (var faceIndex = 0; faceIndex < Faces.Length; faceIndex++)
            {
                // Bit faceIndex of the mask enables that face, so a mask of 0b101 builds faces 0
                // and 2 only.
                if ((visualProperties & (1 << faceIndex)) == 0)
                    continue;
                
                var curFace = Faces[faceIndex];
                
                if (!onlyLight)
                {
                    // The clone keeps rotation and offset from changing the block's own vertex
                    // arrays, which are reused for every block.
                    var faceVertices = (Vector3[]) vertices[faceIndex].Clone();

                    // North is the unrotated orientation, so no rotation is applied for it.
                    if (direction != CardinalDirections.North)
                    {
                        var rotation = ((AsymmetricBlock) block).DirectionToRotation(direction);
                        for (var v = 0; v < faceVertices.Length; v++)
                            faceVertices[v] = rotation * faceVertices[v];
                    }
                    
                    // The offset is added after rotation, so the offset itself is never rotated.
                    for (var v = 0; v < faceVertices.Length; v++)
                        faceVertices[v] += blockOffset;
                    
                    BuildFace(curFace, block, (Vector3) localPos, mesh, faceVertices, blockData.Metadata);
                }

                // Light is built even when onlyLight is set, using the unrotated face's vertex
                // count.
                var face = block.TransformFace(curFace, direction);
                BuildFaceLight(map, block, face, worldPos, mesh, vertices[faceIndex].Length, adjacentLight, onlyLight);
            }

            return true;
        }
    }
}
