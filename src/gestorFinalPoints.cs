using UnityEngine;

/// <summary>
/// Fills the end screen with a zero-padded star count, a zero-padded year count capped at 1200, and
/// a win or game-over sprite. puntuarTime stores its three arguments and then runs the three
/// display methods in that order.
/// </summary>
public class gestorFinalPoints : MonoBehaviour{
 
 public GameObject starObj;
 public tk2dTextMesh textPoints;
 public tk2dTextMesh textStars;
 public tk2dSprite spriteWinOno;
 public int estrellesGuanyades;
 public bool winokease;
 public int anysCorreguts;

public virtual void Start()
 {

 }
 
 public virtual void puntuarTime (bool ganado, int stars, int anys)
 {
 estrellesGuanyades = stars;
 winokease = ganado;
 anysCorreguts = anys;
 MakeStars();
 gestorWinText();
 gestorWin();
 }
 
 //omplir amb zeros les estrelles
 public virtual void MakeStars()
 {
 // Pads to three digits: 5 gives 005, 42 gives 042 and 123 gives 123. A value of 1000 or more
 // keeps the two-zero prefix, so 1000 gives 001000.
 string textEstrelles = "00"+estrellesGuanyades;
 if(estrellesGuanyades > 9 && estrellesGuanyades < 100){
 textEstrelles = "0"+estrellesGuanyades;
 }
 if(estrellesGuanyades > 99 && estrellesGuanyades < 1000){
 textEstrelles = ""+estrellesGuanyades;
 }
 
 textStars=(tk2dTextMesh) GameObject.Find("TextEstrellesFin").GetComponent("tk2dTextMesh");
 textStars.text=textEstrelles;
 textStars.Commit();
 }
 
 //omplir amb zeros els anys
 public virtual void gestorWinText()
 {
 // Capped to 1200 before the text is built, so a value such as 1500 shows as 1200.
 if(anysCorreguts > 1200){
 anysCorreguts = 1200;
 }
 // Pads to four digits: 7 gives 0007, 42 gives 0042, 365 gives 0365 and 1200 gives 1200.
 string textAnys = "000"+anysCorreguts;
 if(anysCorreguts > 9 && anysCorreguts < 100){
 textAnys = "00"+anysCorreguts;
 }
 if(anysCorreguts > 99 && anysCorreguts < 1000){
 textAnys = "0"+anysCorreguts;
 }
 if(anysCorreguts > 999 && anysCorreguts < 10000){
 textAnys = ""+anysCorreguts;
 }
 
 textPoints=(tk2dTextMesh) GameObject.Find("TextFinal").GetComponent("tk2dTextMesh");
 textPoints.text=textAnys;
 textPoints.Commit();
 }
 
 //canviar sprite segons si ha guanyat
 public virtual void gestorWin()
 {
 string nomSprite;
 if(winokease){
 nomSprite = "bienvenido";
 }else{
 nomSprite = "gameover";
 }
 
 spriteWinOno=(tk2dSprite) GameObject.Find("gestorWin").GetComponent("tk2dSprite");
 // Looks the sprite id up by name in the sprite's collection.
 spriteWinOno.spriteId = spriteWinOno.GetSpriteIdByName(nomSprite);
 }
 
 public virtual void reiniciarCartelaFin()
 {

 }
}
