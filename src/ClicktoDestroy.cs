/*
 * Gives the object a random starting orientation and removes it on every networked peer when it is
 * clicked. The click sends the destroy message, destroy broadcasts an RPC, and each peer then
 * destroys its own copy.
 */
using System;
using UnityEngine;

[Serializable]
public class ClicktoDestroy : MonoBehaviour
{
    public virtual void Start()
    {
        // The int overload excludes the maximum, so num is 0 to 5. Case 0 keeps the rotation,
        // cases 1 to 3 turn about Y, and cases 4 and 5 tip about X.
        int num = UnityEngine.Random.Range(0, 6);
        Debug.Log(num);
        switch (num)
        {
            case 0:
                
                {
                    break;
                }
            case 1:
                
                {
                    this.transform.Rotate(0, 90, 0);
                    break;
                }
            case 2:
                
                {
                    this.transform.Rotate(0, 180, 0);
                    break;
                }
            case 3:
                
                {
                    this.transform.Rotate(0, -90, 0);
                    break;
                }
            case 4:
                
                {
                    this.transform.Rotate(90, 0, 0);
                    break;
                }
            case 5:
                
                {
                    this.transform.Rotate(-90, 0, 0);
                    break;
                }
            default:
                
                {
                    break;
                }
        }
    }
    
    public virtual void OnMouseDown()
    {
        this.SendMessage("destroy");
    }
    
    [RPC]
    public virtual void destroy()
    {
        // RPCMode.All includes the sender, so the clicking peer removes its copy through the same
        // path as the others.
        this.networkView.RPC("Rafraichir_Destroy", RPCMode.All);
    }
    
    [RPC]
    public virtual void Rafraichir_Destroy()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
