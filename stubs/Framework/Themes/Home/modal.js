// Stand-in for ABP's modal manager: an element with data-modal opens that page in the dialog; the
// dialog's form posts there, and the page reloads when the post succeeds.
document.addEventListener('click', async function (event) {
    var opener = event.target.closest('[data-modal]');
    if (!opener) {
        return;
    }
    var dialog = document.getElementById('modal');
    dialog.innerHTML = await (await fetch(opener.dataset.modal)).text();
    dialog.showModal();
});

document.addEventListener('submit', async function (event) {
    var form = event.target;
    if (!form.closest('#modal')) {
        return;
    }
    event.preventDefault();
    var response = await fetch(form.action, { method: 'POST', body: new FormData(form) });
    if (response.ok) {
        location.reload();
    } else {
        alert(response.status + ' ' + response.statusText);
    }
});
