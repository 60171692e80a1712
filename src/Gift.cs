/*
 * A MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class Gift : MonoBehaviour 
{
	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}
}
