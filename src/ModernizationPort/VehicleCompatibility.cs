/*
 * Ensures a vehicle unit base has at least as many active seats as its blueprint has riders; when
 * it falls short, the base is copied and MountPos seats are added. The original base is not
 * edited. The copy receives the new seats, and only after a recount confirms there are enough does
 * it replace blueprint.UnitBase.
 */
using System;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using UModLoader;
using Landfall.TABS;
using UnityEngine;
using UnityEngine.Events;

namespace ModernizationPort
{
    internal static class VehicleCompatibility
    {
        internal static void PrepareBlueprint(UnitBlueprint blueprint)
        {
            int required=RuntimeCompatibilityRules.RequiredSeats(blueprint.UnitRiders, x=>x!=null);
            if (required==0) return;
            if (!blueprint.UnitBase) throw new InvalidOperationException("Vehicle base unavailable: "+blueprint.Entity.Name);
            GameObject original=blueprint.UnitBase;
            MountPos[] mounts=original.GetComponentsInChildren<MountPos>(true).Where(p=>ActiveUnder(p.transform,original.transform)).ToArray();
            if (mounts.Length>=required) return;
            GameObject prefab=UPool.MyPool.ClonePrivate(original);
            prefab.name="Modernization/base/"+blueprint.Entity.Name;
            mounts=prefab.GetComponentsInChildren<MountPos>(true).Where(p=>ActiveUnder(p.transform,prefab.transform)).ToArray();
            // New seats copy the first seat's local pose and public fields and go under its
            // parent. With no seat to copy, they go at the origin of the first active rigidbody.
            MountPos template=mounts.FirstOrDefault(); Transform parent=template!=null?template.transform.parent:null;
            if (!parent)
            {
                var rb=prefab.GetComponentsInChildren<Rigidbody>(true).FirstOrDefault(p=>ActiveUnder(p.transform,prefab.transform));
                if(!rb) throw new InvalidOperationException("Mount rigidbody unavailable: "+blueprint.Entity.Name);
                parent=rb.transform;
            }
            // For example, 3 required seats and one active seat: the loop adds seats 1 and 2, and
            // the log reads "1 -> 3".
            for(int i=mounts.Length;i<required;i++)
            {
                var child=new GameObject("Modernization seat "+i); child.transform.SetParent(parent,false);
                child.transform.localPosition=template!=null?template.transform.localPosition:Vector3.zero;
                child.transform.localRotation=template!=null?template.transform.localRotation:Quaternion.identity;
                var seat=child.AddComponent<MountPos>();
                if(template!=null) foreach(var field in typeof(MountPos).GetFields(BindingFlags.Instance|BindingFlags.Public))
                    field.SetValue(seat,field.GetValue(template));
                // neverLetGo is forced on after the field copy; the explosion list and rider-death
                // event are only filled in when the copy left them null.
                seat.neverLetGo=true;
                seat.explosionsToProtectAgainst=seat.explosionsToProtectAgainst??new Explosion[0];
                if (seat.riderDieEvent==null) seat.riderDieEvent=new UnityEvent();
            }
            if(prefab.GetComponentsInChildren<MountPos>(true).Count(p=>ActiveUnder(p.transform,prefab.transform))<required)
                throw new InvalidOperationException("Vehicle seats remain unavailable: "+blueprint.Entity.Name);
            blueprint.UnitBase=prefab;
            PortPlugin.Info("Vehicle seats prepared: "+blueprint.Entity.Name+"; "+mounts.Length+" -> "+required);
        }

        /// <summary>
        /// True when the child and every ancestor below root are activeSelf. The root's own state
        /// is not checked, and a child outside root is checked all the way to the scene root.
        /// </summary>
        private static bool ActiveUnder(Transform child,Transform root)
        { for(Transform cur=child;cur&&cur!=root;cur=cur.parent) if(!cur.gameObject.activeSelf) return false; return true; }

        internal static void HideBody(Unit unit) { PinaCollada.SetMeshRenderers(unit.gameObject,false); }
    }
}
