// Shows a #SMG# message (Messages.ToMessageString) with its icon and title in the page's #msgbox.
function showMessage(text) {
    var m = parsePairs(text, "#;#");
    var box = document.getElementById("msgbox");
    box.innerHTML = "";
    var icon = document.createElement("img");
    icon.src = m.tti;
    var title = document.createElement("b");
    title.textContent = " " + m.ttt;
    var body = document.createElement("p");
    body.textContent = m.mgt;
    box.appendChild(icon);
    box.appendChild(title);
    box.appendChild(body);
}
