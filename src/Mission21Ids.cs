/*
 * Mission goals for Missions21, numbered from 0 in declaration order; no goal is named in the code yet.
 */
using UnityEngine;

public enum Mission21Ids
{
}
