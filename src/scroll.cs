/*
 * Slides three menu panels by playing their tweens forward or back. Each method sets all three
 * tweens, so the methods can be called in any order.
 */
using UnityEngine;

public class scroll : MonoBehaviour {

    public TweenPosition tweenMenu;
    public TweenPosition tweenLevels;
    public TweenPosition tweenInventory;

    public void scrollMenu()
    {
        tweenMenu.PlayReverse();
        tweenLevels.PlayReverse();
        tweenInventory.PlayReverse();
    }
    public void scrollLevels()
    {
        tweenMenu.PlayForward();
        tweenLevels.PlayForward();
        tweenInventory.PlayReverse();
    }
    public void scrollInventory()
    {
        tweenInventory.PlayForward();
        tweenMenu.PlayForward();
        tweenLevels.PlayReverse();
    }
   
}
