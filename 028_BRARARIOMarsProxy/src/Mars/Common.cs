/*
 * Declares two void callback signatures: one takes a single Equipment, the other a List of
 * Equipment.
 */
using SyveTra.Message.Client;
using BRARARIO.MarsProxy.Mode;
using System.Collections.Generic;

namespace BRARARIO.MarsProxy.Mars
{
    public delegate void OnComplateConnectControllerEventHandler(Equipment equipment);
    public delegate void OnComplateConnectAllControllerEventHandler(List<Equipment> equipments);

}
