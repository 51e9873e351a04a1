/*
 * Update is empty, so the component does nothing each frame.
 */
using UnityEngine;

public class camerascript : MonoBehaviour
{

    void Update()
    {

    }
}
