using UnityEngine;

namespace MoreMountains.CorgiEngine
{
    /// <summary>
    /// Holds the player's abilities, turns them all off when the level starts, and turns each one on
    /// again when W_EnableFeatures asks for it.
    /// </summary>
    public class W_DisableInitialFeaturesManager : MonoBehaviour
    {
        public static W_DisableInitialFeaturesManager instance;

        [SerializeField] CharacterAbility handleWeapon;
        [SerializeField] CharacterAbility doubleJump;
        [SerializeField] CharacterAbility run;
        [SerializeField] CharacterAbility jetpack;
        [SerializeField] CharacterAbility shieldDeployment;
        [SerializeField] CharacterAbility bulletTime;
        [SerializeField] CharacterAbility backBullet;

        void Awake()
        {
            instance = this;
        }

        void Start()
        {
            handleWeapon.enabled = false;
            doubleJump.enabled = false;
            run.enabled = false;
            jetpack.enabled = false;
            shieldDeployment.enabled = false;
            bulletTime.enabled = false;
            backBullet.enabled = false;
        }

        public void EnableHandleWeapon() { handleWeapon.enabled = true; }
        public void EnableDoubleJump() { doubleJump.enabled = true; }
        public void EnableRun() { run.enabled = true; }
        public void EnableJetpack() { jetpack.enabled = true; }
        public void EnableShieldDeployment() { shieldDeployment.enabled = true; }
        public void EnableBulletTime() { bulletTime.enabled = true; }
        public void EnableBackBullet() { backBullet.enabled = true; }
    }
}
