/*
 * A page with no behaviour: both required overrides are empty.
 */
using UnityEngine;

public class InterFacePage : Page
{
    public override void open()
    {
    }

    public override void ResetString()
    {
    }
}
