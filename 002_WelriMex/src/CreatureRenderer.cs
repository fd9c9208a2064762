/*
 * Base renderer for characters and monsters. It holds the positions, dummy transforms, movement
 * component and renderer info that the state processors read, and it exposes the loaded prefab
 * object.
 */
using System;
using PelbeLor.Library;
using WelriMex.Logic;
using UnityEngine;

public abstract class CreatureRenderer : TMonoRenderer<CreatureAnimationType>, IDisposable
{
    public Vector3 initPos;
    public Transform attack_dummy;
    public Transform hit_dummy;
    public MovePositionComponent movePositionComponent;
    public CreatureRendererInfo creatureInfo;
    public int comboValue;
    
    public GameObject GetObject()
    {
        // Returns null until a prefab has been loaded, so callers check the result before use.
        return m_prefabObject;
    }

    ~CreatureRenderer()
    {
    }
}
