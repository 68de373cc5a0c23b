/*
 * Releasable factory that produces two separate recipe lists, one for general recipes and one for
 * furnace recipes.
 */
using System.Collections.Generic;
using Uniject.Interface;

namespace Planet.Model.Craft
{
    public interface IRecipeFactory : IReleasable
    {
        List<IRecipe> CreateRecipes();

        List<IRecipe> CreateFurnaceRecipes();
    }
}
