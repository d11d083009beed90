/*
 * A serializable MonoBehaviour whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterProfile : MonoBehaviour
{
    public void Main()
    {
    }
}
