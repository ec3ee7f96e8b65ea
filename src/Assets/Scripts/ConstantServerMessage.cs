/*
 * Holds one named server message code, an int valued 2001.
 */
using UnityEngine;

[HideInInspector]
public enum ConstantServerMessage : int
{
    SM_TOKEN_GET_CONNECT_WEBSERVER_SUCCESS = 2001
}
