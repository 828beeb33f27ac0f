/*
 * Plays paciente's scary animation for two seconds after start and then settles into a looping
 * idle. speed selects which clip Update cross-fades to.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scary : MonoBehaviour {
	public string animIdle;
	public string animScary;
	public GameObject paciente;
	public float speed;
	public IEnumerator  Start (){
		paciente.animation[animScary].wrapMode = WrapMode.Once;
		paciente.animation[animIdle].wrapMode = WrapMode.Loop;
		speed = 4;
		// speed 4 chooses animScary until this wait ends, and speed 1 then chooses animIdle.
		yield return new UnityEngine.WaitForSeconds ( 2 );
		speed = 1;
	}
	public void  Update (){
		if ( speed > 3 ) {
			paciente.animation.CrossFade ( animScary );
		}
		else if ( speed > 0 ) {
			paciente.animation.CrossFade ( animIdle );
		}
	}
}
