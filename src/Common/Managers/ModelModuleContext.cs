/*
 * Carries a single public boolean, isAdsFree, with no logic attached.
 */
using UnityEngine;
using System.Security.Cryptography;
using Common.Model;

namespace Common.Managers
{
    public class ModelModuleContext
    {
        public bool isAdsFree;
    }
}
