/*
 * Unlocks player abilities when the player enters this trigger. Each ticked inspector flag calls
 * the matching enable method on the shared W_DisableInitialFeaturesManager instance, so one pickup
 * can grant several abilities at once.
 */
using MoreMountains.CorgiEngine;
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
    public class W_EnableFeatures : MonoBehaviour
    {
        /// <summary>
        /// One flag per ability. An unticked flag leaves that ability as it is.
        /// </summary>
        [SerializeField] bool enableHandleWeapon;
        [SerializeField] bool enableDoubleJump;
        [SerializeField] bool enableRun;
        [SerializeField] bool enableJetpack;
        [SerializeField] bool enableShields;
        [SerializeField] bool enableBulletTime;
        [SerializeField] bool enableBackBullet;
        
         /// <summary>
         /// Only colliders tagged Player count. The calls run on every entry, so re-entering the
         /// trigger repeats them.
         /// </summary>
         void OnTriggerEnter2D(Collider2D collision) {
 
            // verifica se trata do player 
            if(collision.CompareTag("Player")) {
                // ativa as features 
                if(enableHandleWeapon) W_DisableInitialFeaturesManager.instance.EnableHandleWeapon();
                if(enableDoubleJump) W_DisableInitialFeaturesManager.instance.EnableDoubleJump();
                if(enableRun) W_DisableInitialFeaturesManager.instance.EnableRun();
                if(enableJetpack) W_DisableInitialFeaturesManager.instance.EnableJetpack();
                if(enableShields) W_DisableInitialFeaturesManager.instance.EnableShieldDeployment();
                if(enableBulletTime) W_DisableInitialFeaturesManager.instance.EnableBulletTime();
                if(enableBackBullet) W_DisableInitialFeaturesManager.instance.EnableBackBullet();
            }
 
        }
    
    }
}
