using UnityEngine;

public class cameraMV : MonoBehaviour
{
        private Vector2 velocity;
        public Vector3 minCamPos, maxCamPos;    //min and max camera position
        private float SmoothTimeY = 1f;
        private float speed = 0.05f;
        private bool fixcam = true;
        public GameObject LevelEF;

        public GameObject coinShop;

        public GameObject ExitSTBd;

        public GameObject fcoinBd;
    private void Start()
    {
    }
    // Update is called once per frame
    void Update()
        {
        if (fixcam == true) {
            // SmoothTimeY is 1, so Lerp returns the marker's y outright: a one-time jump, not a
            // smooth move. LevelEF must be assigned or this throws on the first frame.
            transform.position = new Vector3 (transform.position.x, Mathf.Lerp (transform.position.y, LevelEF.transform.position.y, SmoothTimeY), transform.position.z);
            fixcam = false;
        }
        if (coinShop != null && coinShop.activeSelf) {

        } else {
            if (ExitSTBd != null && ExitSTBd.activeSelf) {

            }
            else if (fcoinBd != null && fcoinBd.activeSelf) {

            } else {
                if (Input.touchCount > 0) {
                    if (Input.GetTouch (0).phase == TouchPhase.Moved) {
                        Vector2 touchDeltaPosition = Input.GetTouch (0).deltaPosition;
                        // Negated so dragging up moves the view down. The delta is already the
                        // move since the last frame, so the view follows the finger at any frame
                        // rate, e.g. 10 px × 0.05 = 0.5 units.
                        transform.Translate (0, -touchDeltaPosition.y * speed, 0);
                    }
                }
            }
        }

        // Runs every frame, even while a panel blocks scrolling, so the jump to the marker is also
        // kept within limits.
        transform.position = new Vector3(transform.position.x, Mathf.Clamp(transform.position.y, minCamPos.y, maxCamPos.y), transform.position.z);
        
    }
}
