/*
 * Runs a five-question survey with a toggle list of answers, a row of progress markers and a final
 * submission to the server. The states array holds one entry per question: -1 for not reached, -2
 * for current and unanswered, or the chosen answer index. Every redraw reads states together with
 * currentOrder. The toggle listeners write states, and clickNext advances currentOrder; after the
 * last question, clickNext sends all entries and marks the survey answered.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using static CsNetwork.Player;
using RenneVo.Data;

public class Question : MonoBehaviour {
	public 		GameObject 			question;
	public 		GameObject 			complete;

	public	 	GameObject 			closeBtn;
	public		GameObject			faceBookBtn;
	public		GameObject			nextBtn;

	public		List<Toggle>		answers;
	public		ToggleGroup			toggleGroup;

	public		List<Transform>		questStates;
	public		Text				questionTxt;
	public		Text				answerProgressTxt;

					int				currentOrder;
					/// <summary>
					/// The first question starts as current.
					/// </summary>
					int[]			states = new int[]{ -2, -1, -1, -1, -1 };
	private const	int 			maxOrder = 4;

	public static void Show () {
		AppGame.app.ui.show (UIConst.UIflag.Question);
	}

	public static void Hide () {
		AppGame.app.ui.hide (UIConst.UIflag.Question);
	}

	private void Start () {
		EventTriggerListener.Get (closeBtn).onClick = clickClose;
		EventTriggerListener.Get (nextBtn).onClick = clickNext;
		EventTriggerListener.Get (faceBookBtn).onClick = clickFaceBook;
		for (int i = 0; i < answers.Count; i++) {
			// The listener reads currentOrder when it fires, so it writes to the question on
			// screen: the index of the toggle that is on, or -2 when none is.
			answers[i].onValueChanged.AddListener (delegate(bool data) {
				for(int j = 0; j < answers.Count; j++) {
					if(answers[j].isOn) {
						states[currentOrder] = j;
						break;
					}

					states[currentOrder] = -2;
				}
				render ();
				renderAnswer();
			});
		}

		render ();
		renderAnswer ();
	}

	private void clickClose(GameObject go) {
		Hide ();
	}

	private void clickNext(GameObject go) {
		currentOrder++;

		// Next works without an answer; with maxOrder 4, the fifth click makes currentOrder 5 and
		// switches to the completion view.
		question.SetActive (currentOrder <= maxOrder);
		complete.SetActive (currentOrder > maxOrder);

		if (currentOrder > maxOrder) {
			CsNetwork.Player.QuestionAnswerIn questionAnswerIn = new CsNetwork.Player.QuestionAnswerIn ();

			// Earlier questions left unanswered are sent as -1, and an unanswered last question as
			// -2.
			questionAnswerIn.Answer1 = (sbyte)states [0];
			questionAnswerIn.Answer2 = (sbyte)states [1];
			questionAnswerIn.Answer3 = (sbyte)states [2];
			questionAnswerIn.Answer4 = (sbyte)states [3];
			questionAnswerIn.Answer5 = (sbyte)states [4];
			Debug.Log ("(sbyte)states [0]" +(sbyte)states[0]);
			Debug.Log ("(sbyte)states [1]" +(sbyte)states[1]);
			Debug.Log ("(sbyte)states [2]" +(sbyte)states[2]);
			Debug.Log ("(sbyte)states [3]" +(sbyte)states[3]);
			Debug.Log ("(sbyte)states [4]" +(sbyte)states[4]);
			AppGame.app.data.player.questionAnswered = true;
			Main.instance.toolbar.renderQuestBtn ();
			AppGame.app.netWork.virtualconn.Send (CsNetwork.ProtoAuto.PlayerQuestionAnswerKey, questionAnswerIn);
		} else {
			resetAnswer ();
			render ();
			renderAnswer ();
		}
	}

	private void clickFaceBook(GameObject go) {
		Application.OpenURL ("https://www.facebook.com/ExampleGamePage/");
	}

	private void render() {
		questionTxt.text = RenneVo.Data.TableQuestion.getTitle (currentOrder);

		answerProgressTxt.text = (currentOrder + 1) + "/" + (maxOrder + 1);

		for (int i = 0; i < questStates.Count; i++) {
			// Markers are matched to states by index: Has for an answered question, Current for
			// the current unanswered one, Blank for one not yet reached.
			questStates [i].FindChild ("Has").gameObject.SetActive (states [i] >= 0);
			questStates [i].FindChild ("Current").gameObject.SetActive (states [i] == -2);
			questStates [i].FindChild ("Blank").gameObject.SetActive (states [i] == -1);
		}
	}

	private void resetAnswer() {
		for (int i = 0; i < states.GetLength (0); i++) {
			if (states [i] == -2) {
				states [i] = -1;
			}
		}

		// Turning toggles off here fires their listeners, which find none on and write -2 again,
		// so the state stays consistent.
		states [currentOrder] = -2;

		for (int j = 0; j < answers.Count; j++) {
			bool isOn = states [currentOrder] == j;
			answers [j].isOn = isOn;
		}
	}

	private void renderAnswer() {
		int questId = RenneVo.Data.TableQuestion.getQuestId (currentOrder);

		for (int i = 0; i < answers.Count; i++) {
			// The selected answer is drawn green and the others brown.
			bool isOn = states [currentOrder] == i;
			answers [i].transform.FindChild ("Label").GetComponent<Text> ().text = HtmlText.Format(RenneVo.Data.TableQuestionAnswer.getAnswer (questId, i), !isOn ? HtmlText.Brownness : HtmlText.Green);
		}
	}
}
