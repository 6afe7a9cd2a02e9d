/*
 * Animator state behaviour holding one GameObject field and overriding no state callbacks.
 */
using UnityEngine;

public class findelanim : StateMachineBehaviour {
    public GameObject piratos;
}
