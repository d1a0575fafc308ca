/*
 * A trigger-driven tutorial card: when the player enters a tagged trigger, time freezes, the jump
 * button hides and OnGUI draws a chalkboard explaining the obstacle or pickup tied to that tag.
 * Clicking the card resumes time, restarts footsteps and brings the jump button back after a short
 * delay. Skip does the same at once, restores every hidden control and disables the whole
 * tutorial. The fields hit and obstacles carry the state from the trigger callback to the GUI, and
 * MenuGUI.tutorial is reset from 1 to 0 when Skip or the pickups card ends the tutorial.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Tutorial : MonoBehaviour
{
   /// <summary>
   /// Which card to show; set from this object's tag in OnTriggerEnter and read by the switch in
   /// OnGUI.
   /// </summary>
   public Obstacles obstacles;
   public Texture2D chalkBoard;
   /// <summary>
   /// True while a card is open; nothing is drawn in OnGUI unless it is set.
   /// </summary>
   public bool hit = false;
   public GUISkin menuSkin;
   public Font chalkFontBig;
   public GameObject jumpButton;
   public GameObject leftButton;
   public GameObject rightButton;
   public GameObject pauseButton;
   public GameObject tutorialParent;
   public Move moveScript;
   public Texture2D skipBG;
   public void Start()
   {
      // Overrides any inspector value, so the scene needs an object named Player with a Move
      // component, because moveScript is used unchecked later.
      moveScript = GameObject.Find("Player").GetComponent<Move>();
      // All four on-screen controls are hidden at start, but only when every one of them is
      // assigned.
      if(jumpButton != null && leftButton != null && rightButton != null && pauseButton != null)
      {
         if(leftButton.active)
         {
            leftButton.active = false;
         }
         if(rightButton.active)
         {
            rightButton.active = false;
         }
         if(jumpButton.active)
         {
            jumpButton.active = false;
         }
         if(pauseButton.active)
         {
            pauseButton.active = false;
         }
      }
      // The pause button is hidden on its own as well, even when some other button is unassigned.
      if(pauseButton != null)
      {
         if(pauseButton.active)
         {
            pauseButton.active = false;
         }
      }
   }
   public void OnTriggerEnter(Collider other)
   {
      // Only the player's collider opens a card; other objects entering the trigger change
      // nothing.
      if(other.CompareTag("Player"))
      {
         hit = true;
         // Footsteps pause here, and each way of closing the card calls PlayFootsteps again.
         moveScript.PauseFootsteps();
         // Each tag selects one card; if no tag matches, hit is still set, time keeps running, and
         // whatever obstacles already holds is shown.
         if(gameObject.CompareTag("Tutorial Alcohol"))
         {
            obstacles = Obstacles.alcohol;
            // A time scale of 0 freezes scaled time until a card button sets it back to 1.
            Time.timeScale = 0;
            // The jump button stays hidden while the card is up; ActivateJumpButton brings it back
            // after the card closes.
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Baby"))
         {
            obstacles = Obstacles.baby;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Drugs"))
         {
            obstacles = Obstacles.drugs;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Protection"))
         {
            obstacles = Obstacles.protection;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Blast"))
         {
            obstacles = Obstacles.blast;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Ghost"))
         {
            obstacles = Obstacles.ghost;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Controls"))
         {
            obstacles = Obstacles.controls;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
         if(gameObject.CompareTag("Tutorial Pickups"))
         {
            obstacles = Obstacles.pickups;
            Time.timeScale = 0;
            jumpButton.active = false;
         }
      }
   }
   public void OnGUI()
   {
      // Layout uses a 1920x1080 reference canvas scaled to the screen: at 1280x720 the scale is
      // about 0.667, so the chalkboard rect (920, 100, 1000, 600) lands at roughly (613, 67) with
      // a size of 667x400.
      GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3((Screen.width / 1920.0f), (Screen.height / 1080.0f), 1.0f));
      GUI.skin = menuSkin;
      // The font is written into the skin asset itself on every GUI pass.
      menuSkin.font = chalkFontBig;
      GUI.skin.button.alignment = TextAnchor.MiddleCenter;
      // OnGUI keeps running while the time scale is 0, which lets the cards be clicked during the
      // pause.
      if(hit == true)
      {
         GUI.DrawTexture(new Rect(920, 100, 1000, 600), chalkBoard, ScaleMode.StretchToFill, false, 0);
         GUI.DrawTexture(new Rect(40, 935, 280, 115), skipBG, ScaleMode.StretchToFill, true, 0);
         // Skip ends the whole tutorial rather than just this card.
         if(GUI.Button(new Rect(50, 950, 260, 100), "Skip"))
         {
            Time.timeScale = 1;
            // Only the value 1 is changed; any other value is left alone.
            if(MenuGUI.tutorial == 1)
            {
               MenuGUI.tutorial = 0;
            }
            hit = false;
            if(!jumpButton.active)
            {
               jumpButton.active = true;
            }
            // The left and right buttons return only under the Buttons control style; otherwise
            // they stay hidden from Start.
            if(!leftButton.active && InGameUI.controlStyle == ControlStyle.Buttons)
            {
               leftButton.active = true;
            }
            if(!rightButton.active && InGameUI.controlStyle == ControlStyle.Buttons)
            {
               rightButton.active = true;
            }
            StartCoroutine(ActivateJumpButton());
            moveScript.PlayFootsteps();
            if(pauseButton != null)
            {
               if(!pauseButton.active)
               {
                  pauseButton.active = true;
               }
            }
            // Disables tutorialParent and everything beneath it immediately.
            DeactivateTutorialNow();
         }
         // Each card is a single button laid over the chalkboard, so clicking anywhere on the text
         // closes it.
         switch(obstacles)
         {
            case Obstacles.alcohol:
               if(GUI.Button(new Rect(950, 120, 930, 600), "Alcohol:\nMakes you stagger\naround wildly.\nAvoid!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.baby:
               if(GUI.Button(new Rect(950, 120, 930, 600), "Baby:\nAttaches onto you\nand slows you down\nAvoid!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.drugs:
               if(GUI.Button(new Rect(950, 120, 930, 600), "Drugs:\nEverything speeds\nup and you become\nout of control.\nAvoid!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.protection:
               if(GUI.Button(new Rect(950, 120, 930, 600), "Powerup Protection:\nCovers you in\na protective bubble.\nCollect!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.blast:
               if(GUI.Button(new Rect(950, 120, 930, 600), "Powerup Blast:\nCreates an explosion,\nknocking obstacles\naway from you.\nCollect!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.ghost:
               if(GUI.Button(new Rect(950, 120, 930, 600), "Powerup Ghost:\nPass through\nobstacles without\ntaking damage.\nCollect!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.controls:
               // Only the controls card restores the left and right buttons, matching its text
               // about changing controls.
               if(GUI.Button(new Rect(950, 120, 930, 600), "Controls:\nTilt left or right to\nMove. Press the jump\nbutton to jump.\nChange controls in\nthe options menu."))
               {
                  Time.timeScale = 1;
                  hit = false;
                  if(!leftButton.active && InGameUI.controlStyle == ControlStyle.Buttons)
                  {
                     leftButton.active = true;
                  }
                  if(!rightButton.active && InGameUI.controlStyle == ControlStyle.Buttons)
                  {
                     rightButton.active = true;
                  }
                  StartCoroutine(ActivateJumpButton());
                  moveScript.PlayFootsteps();
               }
               break;
            case Obstacles.pickups:
               // The pickups card acts as the last card: it also restores the pause button, resets
               // MenuGUI.tutorial and removes the tutorial after a delay.
               if(GUI.Button(new Rect(950, 100, 930, 600), "Grades:\nGrab the \"A\"s for a\ngood GPA! Score is \nmultiplied by your\nGPA. Collect!"))
               {
                  Time.timeScale = 1;
                  hit = false;
                  StartCoroutine(ActivateJumpButton());
                  // Time has just been set back to 1 before this starts, so the 2-second wait runs
                  // at normal speed.
                  StartCoroutine(DeactivateTutorial());
                  if(pauseButton != null)
                  {
                     if(!pauseButton.active)
                     {
                        pauseButton.active = true;
                     }
                  }
                  if(MenuGUI.tutorial == 1)
                  {
                     MenuGUI.tutorial = 0;
                  }
                  moveScript.PlayFootsteps();
               }
               break;
         }
      }
   }
   public IEnumerator ActivateJumpButton()
   {
      // Waits in scaled time; every caller restores the time scale to 1 first, so the 0.2 seconds
      // elapse normally.
      yield return new WaitForSeconds(0.2f);
      if(!jumpButton.active)
      {
         jumpButton.active = true;
      }
   }
   public IEnumerator DeactivateTutorial()
   {
      yield return new WaitForSeconds(2);
      // Deactivates tutorialParent and all of its children.
      tutorialParent.SetActiveRecursively(false);
   }
   public void DeactivateTutorialNow()
   {
      // Same as DeactivateTutorial but without the delay; Skip uses this.
      tutorialParent.SetActiveRecursively(false);
   }
}
