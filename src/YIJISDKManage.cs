/*
 * Subclasses BaseGmManage without adding or overriding any members.
 */
using UnityEngine;


public class YIJISDKManage : BaseGmManage
{
}
