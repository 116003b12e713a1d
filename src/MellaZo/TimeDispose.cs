/*
 * Returns the current local time through one static method.
 */
using MellaZo;
using System;
using UnityEngine;

namespace MellaZo
{
    public class TimeDispose
    {
        public static DateTime GetNowTime()
        {
            return System.DateTime.Now;
        }
    }
}
