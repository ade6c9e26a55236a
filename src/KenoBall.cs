/*
 * Displays one keno ball. When BallDraw signals ready, it copies the sprite at index spriteCount
 * from BallDraw's list, waits delay1 seconds, triggers the Drop animation and clears the ready
 * flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KenoBall : MonoBehaviour
{
    [Header("Script References")]
    public BallDraw draw;

    [Header("Object References")]
    private Animator anim;
    public SpriteRenderer sprite;

    [Header("Delay Between Each Ball Drop Animation")]
    public float delay1;

    [Header("Sprite Change Count")]
    public int spriteCount;
    public int pickResetCount;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        if (draw.ready == true)
        {
            ChangeSprite();
            StartCoroutine("BallDrop");
        }
        // && binds before ||, so a select reset applies only while pickResetCount is 0, but
        // resetBalls refreshes the sprite on every frame it stays true.
        if (GlobalVar.resetSelectCounter == true && pickResetCount == 0 || GlobalVar.resetBalls == true)
        {
            pickResetCount+=1;
            ChangeSprite();
        }
    }

    private IEnumerator BallDrop()
    {
        yield return new WaitForSeconds(delay1);
        anim.SetBool("Drop", true);
        draw.ready = false;
        // Re-arms the one-time select reset checked in Update.
        pickResetCount = 0;
    }
    
    public void ChangeSprite()
    {
        // spriteCount must be a valid index into draw.ballDraw.
        sprite.sprite = draw.ballDraw[spriteCount].sprite;
    }
}
