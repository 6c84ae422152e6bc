/*
 * Abstract base for every page: each subclass must implement open and ResetString.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class Page : MonoBehaviour
{
    public  abstract void open();

    public abstract void ResetString();
}
