/*
 * A serializable MonoBehaviour whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class StubBehaviour : MonoBehaviour
{
    public void Main()
    {
    }
}
